/*
 * Pairs an injected HorizontalRampMinionSwarmFormationEasy with a carrier formation that each
 * subclass supplies. Both go into a composite with a zero gap. The constructor gives this factory
 * a new configuration that uses the level-two firing configuration. A subclass provides only the
 * carrier spawner and the minimum level.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L1;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators {
    public abstract class KamikazesCarriersClassicUnlockFormationBase
        : FormationFactoryBase<FormationConfiguration>
    {
        protected KamikazesCarriersClassicUnlockFormationBase(int minLevel)
            : base(minLevel)
        {
            Configuration = new FormationConfiguration();
            Configuration.EnemyFiringConfiguration = FormationConfiguration.LevelTwoFiringConfig;
        }

        [Inject]
        public HorizontalRampMinionSwarmFormationEasy HorizontalRampMinionSwarmFormationEasy { get; set; }

        /// <summary>
        /// Called once for each CreateFormation call, right after the swarm spawner is created,
        /// with the same options and config objects.
        /// </summary>
        public abstract IFormationSpawner GetCarrierFormation(LevelGenerationOptions options, FormationAutoConfigOptions config);

        public override IFormationSpawner CreateFormation(
            LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var spawnersDict = new List<IFormationSpawner>
            {
                HorizontalRampMinionSwarmFormationEasy.CreateFormation(options, config),
                GetCarrierFormation(options, config)
            };
            // The swarm comes first in the list and the carrier second, with a gap of 0.
            return new FormationSpawnComposite(0f, spawnersDict);
        }
    }
}
