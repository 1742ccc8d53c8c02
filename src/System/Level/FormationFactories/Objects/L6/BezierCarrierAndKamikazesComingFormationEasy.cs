/*
 * Builds an easy formation around one StaticCarrier-sub-model carrier that follows a Bezier path
 * from the wide right side, while micro kamikazes keep coming. CreateFormation configures the
 * carrier, then sets the inherited Mothers, Spawners and delays before it calls
 * CreateRuntimeFormation. These lists live on the instance and are replaced on every call.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Level.FormationFactories.Objects.L3;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Pathing;
using Spacecraft = Assets.Scripts.System.Models.Spacecraft.Spacecraft;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L6
{
    class BezierCarrierAndKamikazesComingFormationEasy : RuntimeMotherFormationFactoryBase
    {
        public BezierCarrierAndKamikazesComingFormationEasy()
            : base(6)
        {
            // The level-4.5 firing preset goes on the factory's configuration; unlike the L5
            // static-carrier formation, the carrier gets no firing preset of its own.
            Configuration = new FormationConfiguration
            {
                EnemyFiringConfiguration = FormationConfiguration.LevelFourPointFiveFiringConfig
            };
        }

        [Inject]
        public MicroOnlyKamikazesFormationFew MicroOnlyKamikazesFormationFew { get; set; }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
                // First throws InvalidOperationException if GetEnemies returns no enemy.
                var carrier = GetEnemies(options, EnemyModel.Carrier, EnemySubModel.StaticCarrier, 1).First();

                // A BezierPath over WideRightSide takes the place of the linear path toward (4, 0)
                // used by the static-carrier formations. The carrier settings are a count of 4,
                // 0.25 between spacecraft and a spawning interval of 4.
                carrier.EnemyConfiguration.Path = new BezierPath(SpawningAreas.WideRightSide);
                carrier.EnemyConfiguration.Carrier.Count = 4;
                carrier.EnemyConfiguration.Carrier.SpawnIntervalBetweenSpacecrafts = 0.25f;
                carrier.EnemyConfiguration.Carrier.SpawningInterval = 4f;

            Mothers = new List<IFormationSpawner>
            {
                new SpawnAllAtOnceFormationSpawner(1f, carrier)
            };

            Spawners = new List<FormationFactoryHelpersBase>
            {
                MicroOnlyKamikazesFormationFew
            };

            SetDelays(5f);

            return CreateRuntimeFormation(options, config);
        }
    }
}
