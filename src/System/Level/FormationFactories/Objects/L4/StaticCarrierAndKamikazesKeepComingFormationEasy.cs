/*
 * Builds a level-four formation around one static carrier that enters from the right side and
 * stops at (4, 0), with a kamikaze factory supplying the spawned waves. CreateFormation configures
 * the carrier and stores it as the single mother spawner. It registers the kamikaze factory as the
 * spawner source, sets the delays to 6 and then hands everything to CreateRuntimeFormation.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Pathing;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L4
{
    class StaticCarrierAndKamikazesKeepComingFormationEasy
        : RuntimeMotherFormationFactoryBase
    {
        public StaticCarrierAndKamikazesKeepComingFormationEasy()
            : base(Constants.LevelFourIndex)
        { }

        #region DI (formations)

        [Inject]
        public MicroOnlyKamikazesFormationEasy MicroOnlyKamikazesFormationEasy { get; set; }

        #endregion
        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // First takes the first enemy GetEnemies returns and throws InvalidOperationException
            // if the sequence is empty.
            var spacecraft = GetEnemies(options,
                                        EnemyModel.Carrier,
                                        EnemySubModel.StaticCarrier,
                                        1).First();

            spacecraft.EnemyConfiguration.Path = new LinearHorizontalToStaticPath(SpawningAreas.RightSide,new Vector2(4f,0f));
            // Count 3 with 0.25 between spacecraft spreads one release over 2 × 0.25 = 0.5, which
            // is well inside the SpawningInterval of 4.
            spacecraft.EnemyConfiguration.Carrier.Count = 3;
            spacecraft.EnemyConfiguration.Carrier.SpawnIntervalBetweenSpacecrafts = 0.25f;
            spacecraft.EnemyConfiguration.Carrier.SpawningInterval = 4;

            // Uses the level-three firing configuration, although the factory carries the
            // level-four index.
            spacecraft.EnemyFiringConfiguration = Model.FormationConfiguration.LevelThreeFiringConfig;

            // Mothers and Spawners are reassigned on every call, so the factory keeps only the
            // values from its latest CreateFormation. They are set before CreateRuntimeFormation,
            // which receives only options and config.
            Mothers = new List<IFormationSpawner>
            {
                new SpawnAllAtOnceFormationSpawner(1, new[] {spacecraft})
            };

            Spawners = new List<FormationFactoryHelpersBase>
            {
                MicroOnlyKamikazesFormationEasy
            };

            SetDelays(6);

            return CreateRuntimeFormation(options, config);
        }
    }
}
