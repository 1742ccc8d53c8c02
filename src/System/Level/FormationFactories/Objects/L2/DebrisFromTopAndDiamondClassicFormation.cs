/*
 * Combines a top-down debris swarm from the L5_Debris namespace with two diamond-classic
 * formations into one composite. It has no staircase, so it passes two delays instead of three.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.L5_Debris;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L2
{
    public class DebrisFromTopAndDiamondClassicFormation : FormationFactoryBase<FormationConfiguration>
    {
        public DebrisFromTopAndDiamondClassicFormation()
            : base(2)
        {
            Configuration = new FormationConfiguration();
            Configuration.EnemyFiringConfiguration = FormationConfiguration.LevelTwoFiringConfig;
        }

        [Inject]
        public DiamondClassicFormation DiamondClassicFormation { get; set; }

        [Inject]
        public VerticalDebrisTopSwarmFormation VerticalDebrisTopSwarmFormation { get; set; }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // The debris spawner comes first; the same diamond factory is called twice for the
            // second and third entries.
            var spawners = new List<IFormationSpawner>
                {
                    VerticalDebrisTopSwarmFormation.CreateFormation(options, config),
                    DiamondClassicFormation.CreateFormation(options, config),
                    DiamondClassicFormation.CreateFormation(options, config)
                };
            // Two delays, 2 and 10, go with three spawners, matching the first three positions of
            // the staircase variants.
            var delays = new List<float> {2, 10};
            return new FormationSpawnComposite(delays, spawners);
        }
    }
}
