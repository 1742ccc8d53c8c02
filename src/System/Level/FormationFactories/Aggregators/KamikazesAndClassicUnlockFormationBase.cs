/*
 * Pairs one injected swarm formation with a kamikaze formation that each subclass supplies. Both
 * are started through a composite with a zero gap. The constructor builds a fresh configuration
 * and gives it the level-two firing configuration. Subclasses therefore decide only the second
 * spawner and the minimum level.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L1;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators {
    public abstract class KamikazesAndClassicUnlockFormationBase
        : FormationFactoryBase<FormationConfiguration>
    {
        protected KamikazesAndClassicUnlockFormationBase(int minLevel)
            : base(minLevel)
        {
            Configuration = new FormationConfiguration();
            Configuration.EnemyFiringConfiguration = FormationConfiguration.LevelTwoFiringConfig;
        }

        /// <summary>
        /// The property's type, UnlockVerticalLSwarmTopFormationEasy, decides which formation
        /// becomes the first spawner.
        /// </summary>
        [Inject]
        public UnlockVerticalLSwarmTopFormationEasy HorizontalRampMinionSwarmFormationEasy { get; set; }

        /// <summary>
        /// Called once for each CreateFormation call, after the swarm spawner is created, with the
        /// same options and config.
        /// </summary>
        public abstract IFormationSpawner GetKamikazeFormation(LevelGenerationOptions options, FormationAutoConfigOptions config);

        public override IFormationSpawner CreateFormation(
            LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var spawnersDict = new List<IFormationSpawner>
            {
                HorizontalRampMinionSwarmFormationEasy.CreateFormation(options, config),
                GetKamikazeFormation(options,config)
            };
            // A gap of 0 between the swarm and the kamikaze spawner.
            return new FormationSpawnComposite(0f, spawnersDict);
        }
    }
}
