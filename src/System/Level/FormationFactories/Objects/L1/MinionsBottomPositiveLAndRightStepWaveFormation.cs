/*
 * Combines two injected Light factories, a right-side step-wave swarm and a lower positive-L
 * swarm, into one composite spawner. It differs from the negative-L pairing only in the second
 * child, and CreateFormation does not read the LevelTwoFiringConfig that the constructor sets.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L1
{
    public class MinionsBottomPositiveLAndRightStepWaveFormation : FormationFactoryBase<FormationConfiguration>
    {
        public MinionsBottomPositiveLAndRightStepWaveFormation()
            : base(1)
        {
            Configuration = new FormationConfiguration();
            Configuration.EnemyFiringConfiguration = FormationConfiguration.LevelTwoFiringConfig;
        }

        /// <summary>
        /// Filled by injection after construction; CreateFormation uses both properties without a
        /// null check, so they must be set before the call.
        /// </summary>
        [Inject]
        public HorizontalStepWaveMinionSwarmFormationLight HorizontalStepWaveMinionSwarmFormationLight { get; set; }

        [Inject]
        public VerticalLowerPositiveLMinionSwarmFormationLight VerticalLowerPositiveLMinionSwarmFormationLight { get; set; }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // Each child builds its spawner from the same options and config, in list order: step
            // wave first, then the positive-L swarm.
            var spawners = new List<IFormationSpawner>
                {
                    HorizontalStepWaveMinionSwarmFormationLight.CreateFormation(options, config),
                    VerticalLowerPositiveLMinionSwarmFormationLight.CreateFormation(options, config)
                };

            // The composite is given 0 as its first argument instead of a delay list.
            return new FormationSpawnComposite(0, spawners);
        }
    }
}
