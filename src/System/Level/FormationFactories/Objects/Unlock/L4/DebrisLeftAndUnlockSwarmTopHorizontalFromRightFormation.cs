/*
 * Builds one combined spawner for a spacecraft-unlock layout. It asks two injected factories for
 * their own spawners, passing both the same level options and auto-config options, and wraps the
 * results in a composite. The unlock swarm spawner is created first and the debris spawner second,
 * and the list handed to the composite keeps that order. Both injected properties must be assigned
 * before CreateFormation runs, because calling CreateFormation on a null property throws.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;
using Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L1;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L4
{
    /// <summary>
    /// Pairs an unlock swarm entering from the top with a debris swarm entering from the left. The
    /// 4 passed to the base is this layout's difficulty tier, and it counts as a
    /// spacecraft-unlocking layout.
    /// </summary>
    public class DebrisLeftAndUnlockSwarmTopHorizontalFromRightFormation : FormationFactoryBase
    <Assets.Scripts.System.Level.Model.FormationConfiguration>, IUnlockSpacecraftFormationFactory
    {

        [Inject]
        public UnlockVerticalLSwarmTopFormationEasy UnlockVerticalLSwarmTopFormationEasy { get; set; }

        /// <summary>
        /// The property named VerticalMinionSwarmFormation holds the horizontal debris-from-left
        /// factory, not a minion swarm factory.
        /// </summary>
        [Inject]
        public HorizontalDebrisSwarmFromLeftFormation VerticalMinionSwarmFormation { get; set; }

        public DebrisLeftAndUnlockSwarmTopHorizontalFromRightFormation()
            : base(4)
        {
            // Each instance gets its own configuration object with level-two enemy firing.
            // CreateFormation below does not read it directly.
            Configuration = new Model.FormationConfiguration();
            Configuration.EnemyFiringConfiguration = Model.
                FormationConfiguration.LevelTwoFiringConfig;
        }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var formationsToSpawn = new List<IFormationSpawner>();
            
            formationsToSpawn.Add(UnlockVerticalLSwarmTopFormationEasy.CreateFormation(options, config));
            formationsToSpawn.Add(VerticalMinionSwarmFormation.CreateFormation(options, config));

            return new FormationSpawnComposite(0f, formationsToSpawn);
        }
    }
}
