/*
 * A squid formation whose mother is the medium exploding-kamikaze carrier. The base receives 7 and
 * a squid config of 6 squids, a delay of 6.5, speed 1.5 and a firing preset. This class only
 * overrides GetMothers.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;
using Assets.Scripts.System.Level.FormationFactories.Objects.L4;
using Assets.Scripts.System.Level.Model;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L7
{
    public class ExplodingKamikazeWithSquidsKeepComingFormationMedium : SquidsAsSpawnersWithMotherFormationBase
    {
        public ExplodingKamikazeWithSquidsKeepComingFormationMedium()
            : base(7, new SquidsInMotherFormationConfig
            {
                EnemyFiringConfiguration = FormationConfiguration.AlwaysFiringAfter2Configuration,
                Quantity = 6,
                SpawnDelay = 6.5f,
                Speed = 1.5f,
            })
        {
        }

        [Inject]
        public ExplodingKamikazeCarrierMedium ExplodingKamikazeCarrier { get; set; }


        /// <summary>
        /// Builds a new one-item list on each call from the injected carrier, using the same
        /// options and config. The property must be injected before the base asks for mothers.
        /// </summary>
        protected override List<IFormationSpawner> GetMothers(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            return new List<IFormationSpawner>()
            {
                ExplodingKamikazeCarrier.CreateFormation(options, config),
            };
        }
    }
}
