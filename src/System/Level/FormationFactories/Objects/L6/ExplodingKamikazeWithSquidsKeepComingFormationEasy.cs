/*
 * Sets up the easy squids-with-mother keep-coming formation. The base receives 6 squids at speed
 * 1.5, a SpawnDelay of 7 and the always-firing-after-2 preset. GetMothers supplies the mother
 * spawners: a fresh list holding one spawner from the injected L3 exploding kamikaze carrier
 * factory.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L6
{
    public class
        ExplodingKamikazeWithSquidsKeepComingFormationEasy : SquidsAsSpawnersWithMotherFormationBase
    {
        public ExplodingKamikazeWithSquidsKeepComingFormationEasy() : base(6,
            new SquidsInMotherFormationConfig
            {
                EnemyFiringConfiguration = FormationConfiguration.AlwaysFiringAfter2Configuration,
                Quantity = 6,
                SpawnDelay = 7f,
                Speed = 1.5f
            })
        {
        }

        /// <summary>
        /// The property is fully qualified to the L3 type. GetMothers dereferences it without a
        /// check, so it must be injected before use.
        /// </summary>
        [Inject]
        public FormationFactories.Objects.L3.ExplodingKamikazeCarrierEasy ExplodingKamikazeCarrier { get; set; }

        protected override List<IFormationSpawner> GetMothers(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            var result = new List<IFormationSpawner>();

            result.Add(ExplodingKamikazeCarrier.CreateFormation(options, config));

            return result;
        }
    }
}
