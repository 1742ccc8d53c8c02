/*
 * Combines a left-side debris swarm, two diamond-classic formations and a super-easy minion
 * staircase into one composite with explicit delays. The diamond spawners come from calling the
 * same injected factory twice.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;
using Assets.Scripts.System.Level.FormationFactories.Objects.L3;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L2
{
    public class DebrisFromLeftAndDiamondClassicPlusStaircaseFormation : FormationFactoryBase<FormationConfiguration>
    {
        public DebrisFromLeftAndDiamondClassicPlusStaircaseFormation()
            : base(2)
        {
            Configuration = new FormationConfiguration();
            Configuration.EnemyFiringConfiguration = FormationConfiguration.LevelTwoFiringConfig;
        }

        [Inject]
        public DiamondClassicFormation DiamondClassicFormation { get; set; }

        [Inject]
        public HorizontalDebrisSwarmFromLeftFormation HorizontalDebrisSwarmFromLeftFormation { get; set; }

        /// <summary>
        /// The staircase comes from the L3 namespace and the debris swarm from L1, which is why
        /// both are imported.
        /// </summary>
        [Inject]
        public MinionStaircaseFormationSuperEasy MinionStaircaseFormationSuperEasy { get; set; }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // Order matters: debris first, then two diamonds, then the staircase; each
            // CreateFormation call runs now and returns its own spawner.
            var spawners = new List<IFormationSpawner>
                {
                    HorizontalDebrisSwarmFromLeftFormation.CreateFormation(options, config),
                    DiamondClassicFormation.CreateFormation(options, config),
                    DiamondClassicFormation.CreateFormation(options, config),
                    MinionStaircaseFormationSuperEasy.CreateFormation(options, config)
                };
            // Three delays, 2, 10 and 4, are passed with four spawners; reordering either list
            // changes which spawner sits next to which delay in what the composite receives.
            var delays = new List<float>{2, 10, 4};
            return new FormationSpawnComposite(delays, spawners);
        }
    }
}
