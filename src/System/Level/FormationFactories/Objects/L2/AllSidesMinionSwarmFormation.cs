/*
 * Combines an injected horizontal and an injected vertical Light minion swarm into one composite
 * that starts with 0. The constructor's LevelTwoFiringConfig is not read by CreateFormation.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L2
{
    public class AllSidesMinionSwarmFormation : FormationFactoryBase<FormationConfiguration>
    {
        public AllSidesMinionSwarmFormation()
            : base(2)
        {
            Configuration = new FormationConfiguration();
            Configuration.EnemyFiringConfiguration = FormationConfiguration.LevelTwoFiringConfig;
        }

        /// <summary>
        /// The property names omit Light, but both are typed as the Light variants, so those
        /// classes decide what spawns.
        /// </summary>
        [Inject]
        public HorizontalMinionSwarmFormationLight HorizontalMinionSwarmFormation { get; set; }

        [Inject]
        public VerticalMinionSwarmFormationLight VerticalMinionSwarmFormation { get; set; }

        /// <summary>
        /// Both children are built in list order from the same options and config; the injected
        /// properties must be set first.
        /// </summary>
        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var spawners = new List<IFormationSpawner>
                {
                    HorizontalMinionSwarmFormation.CreateFormation(options, config),
                    VerticalMinionSwarmFormation.CreateFormation(options, config)
                };

           return new FormationSpawnComposite(0f, spawners);

        }
    }
}
