/*
 * Builds a hard formation around one static carrier that enters from the right, while micro
 * kamikazes keep coming. CreateFormation first fetches and configures the carrier. It then sets
 * the inherited Mothers, Spawners and delays, and last hands off to CreateRuntimeFormation, so
 * those assignments come before that call. Mothers and Spawners live on the factory instance and
 * are replaced on every call.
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

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5
{
    class StaticCarrierAndKamikazesComingFormationHard : RuntimeMotherFormationFactoryBase
    {
        public StaticCarrierAndKamikazesComingFormationHard()
            : base(5)
        {
        }

        [Inject]
        public MicroOnlyKamikazesFormationFew MicroOnlyKamikazesFormationFew { get; set; }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
                // GetEnemies is asked for one carrier; First throws InvalidOperationException if
                // the sequence it returns is empty.
                var carrier = GetEnemies(options, EnemyModel.Carrier, EnemySubModel.StaticCarrier, 1).First();

                // The path runs from the right-side spawning area toward the point (4, 0). The
                // carrier settings that follow are a count of 4, 0.25 between spacecraft and a
                // spawning interval of 3.5.
                carrier.EnemyConfiguration.Path = new LinearHorizontalToStaticPath(SpawningAreas.RightSide, new UnityEngine.Vector2(4, 0));
                carrier.EnemyConfiguration.Carrier.Count = 4;
                carrier.EnemyConfiguration.Carrier.SpawnIntervalBetweenSpacecrafts = 0.25f;
                carrier.EnemyConfiguration.Carrier.SpawningInterval = 3.5f;

                // The firing preset is set on the carrier itself, because this factory sets up no
                // configuration of its own.
                carrier.EnemyFiringConfiguration = FormationConfiguration.LevelFourPointSixFiringConfig;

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
