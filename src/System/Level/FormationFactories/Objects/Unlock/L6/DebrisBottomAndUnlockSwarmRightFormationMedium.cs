/*
 * Builds a composite spawner from two injected factories: the easy horizontal ramp minion swarm
 * and the super-light long vertical debris swarm from the bottom. Both are given the same options
 * and config, with the minion swarm added first. The pair is wrapped with 0f as the composite's
 * leading argument. The constructor passes 6 to the base.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.FormationFactories.Objects.L2;
using Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L1;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L6
{
    public class DebrisBottomAndUnlockSwarmRightFormationMedium : FormationFactoryBase
    <Assets.Scripts.System.Level.Model.FormationConfiguration>, IUnlockSpacecraftFormationFactory
    {

        [Inject]
        public HorizontalRampMinionSwarmFormationEasy HorizontalRampMinionSwarmFormationEasy { get; set; }

        /// <summary>
        /// The super-light long debris variant; the L8 hard pairing uses the light variant instead.
        /// </summary>
        [Inject]
        public VerticalDebrisBottomSwarmFormationLongSuperLight VerticalDebrisSwarmFormation { get; set; }

        public DebrisBottomAndUnlockSwarmRightFormationMedium()
            : base(6)
        {
            // This per-instance configuration uses level-two enemy firing; CreateFormation does
            // not read it directly.
            Configuration = new Model.FormationConfiguration();
            Configuration.EnemyFiringConfiguration = Model.
                FormationConfiguration.LevelTwoFiringConfig;
        }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var formationsToSpawn = new List<IFormationSpawner>();
            
            formationsToSpawn.Add(HorizontalRampMinionSwarmFormationEasy.CreateFormation(options, config));
            formationsToSpawn.Add(VerticalDebrisSwarmFormation.CreateFormation(options, config));

            return new FormationSpawnComposite(0f, formationsToSpawn);
        }
    }
}
