/*
 * Pairs an easy horizontal ramp minion swarm with a turret formation supplied by a subclass, in a
 * composite whose spacing comes from Delay. The constructor fixes the firing configuration to the
 * level-two preset.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L1;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using strange.extensions.injector.api;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public abstract class TurretsAndClassicUnlockFormationBase : FormationFactoryBase<FormationConfiguration>
    {
        protected TurretsAndClassicUnlockFormationBase(int minLevel) : base(minLevel)
        {
            Configuration = new FormationConfiguration
            {
                EnemyFiringConfiguration = FormationConfiguration.LevelTwoFiringConfig
            };
        }

        [Inject]
        public HorizontalRampMinionSwarmFormationEasy HorizontalRampMinionSwarmFormationEasy { get; set; }

        /// <summary>
        /// Passed to the composite as its delay. It stays 0 unless a subclass sets it.
        /// </summary>
        protected float Delay { get; set; }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            // The minion swarm is created before the turret formation and is listed first. Both
            // receive the same options and config.
            var formationSpawners = new List<IFormationSpawner>
            {
                HorizontalRampMinionSwarmFormationEasy.CreateFormation(options, config),
                GetTurretFormation(options, config)
            };

            return new FormationSpawnComposite(Delay, formationSpawners);
        }

        /// <summary>
        /// Subclasses return the turret formation. It is added second in the composite.
        /// </summary>
        public abstract IFormationSpawner GetTurretFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config);
    }
}
