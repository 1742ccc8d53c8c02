/*
 * Supplies the turret list for the short squids-protector formation. GetTurrets returns a fresh
 * single-element list built by the injected Aiming2Missile1Homing2TurretsOnRightSide factory. The
 * long L5 variant uses a Homing1 turret group instead.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L6
{
    public class Missile2TurretsWithSquidsProtectorShort : MissileTurretsWithSquidsProtectorShortFormationBase
    {
        public Missile2TurretsWithSquidsProtectorShort() : base(6)
        {
        }

        [Inject]
        public Aiming2Missile1Homing2TurretsOnRightSide TurretFormation { get; set; }

        protected override List<IFormationSpawner> GetTurrets(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            var result = new List<IFormationSpawner>();

            result.Add(TurretFormation.CreateFormation(options, config));

            return result;
        }
    }
}
