/*
 * Provides the turret list for the short squids-protector formation base. Here that list is a
 * single missile-and-homing turret formation on the right side.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.FormationFactories.Objects.L3;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L3
{
  public class MissileTurretsWithSquidsProtectorShort : MissileTurretsWithSquidsProtectorShortFormationBase
  {
    public MissileTurretsWithSquidsProtectorShort()
      : base(3)
    {
    }

    [Inject]
    public Aiming2Missile1Homing1TurretsOnRightSide TurretFormation { get; set; }

    /// <summary>
    /// A new one-item list and spawner are returned on each call. The injected TurretFormation must
    /// be set before the base asks for turrets.
    /// </summary>
    protected override List<IFormationSpawner> GetTurrets(LevelGenerationOptions options, FormationAutoConfigOptions config)
    {
      return new List<IFormationSpawner>
      {
        TurretFormation.CreateFormation(options, config)
      };
    }
  }
}
