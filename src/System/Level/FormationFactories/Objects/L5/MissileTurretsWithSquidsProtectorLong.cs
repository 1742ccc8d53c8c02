/*
 * Supplies the turret list for the long squids-protector formation. GetTurrets returns a list
 * holding exactly one spawner, which the injected TurretFormation builds from the same options and
 * config.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5
{
    public class MissileTurretsWithSquidsProtectorLong : MissileTurretsWithSquidsProtectorLongFormationBase
    {
        public MissileTurretsWithSquidsProtectorLong() : base(5)
        {
        }

        [Inject]
        public Aiming2Missile1Homing1TurretsOnRightSide TurretFormation { get; set; }

        protected override List<IFormationSpawner> GetTurrets(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            // A new list is made on each call, so a caller that adds to it does not affect later
            // calls.
            var result = new List<IFormationSpawner>();

            result.Add(TurretFormation.CreateFormation(options, config));

            return result;
        }
    }
}
