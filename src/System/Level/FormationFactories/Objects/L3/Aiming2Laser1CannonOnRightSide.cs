/*
 * Runs two injected right-side laser turret formations together as one FormationSpawnComposite. It
 * adds no configuration of its own beyond passing 3 to the base.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L3{
  public class Aiming2Laser1CannonOnRightSide : FormationFactoryBase<FormationConfiguration>
  {
    public Aiming2Laser1CannonOnRightSide() : base(3)
    {
    }

    [Inject]
    public AimingLaser2TurretOnCenterRight AimingLaser2TurretOnCenterRight { get; set; }

    [Inject]
    public Aiming3LaserTurretsOnRightSideEasy Aiming3LaserTurretsOnRightSideEasy { get; set; }

        
    /// <summary>
    /// Both injected properties must be set before this call, since each is dereferenced directly.
    /// The options and config are passed unchanged to both sub-formations.
    /// </summary>
    public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
    {
      List<IFormationSpawner> spawners = new List<IFormationSpawner>
      {
        Aiming3LaserTurretsOnRightSideEasy.CreateFormation(options, config),
        AimingLaser2TurretOnCenterRight.CreateFormation(options, config),
      };
      // The list keeps the three-turret formation first and the center-right one second. 0f is
      // passed to the composite as its delay.
      return new FormationSpawnComposite(0f, spawners);
    }
  }
}
