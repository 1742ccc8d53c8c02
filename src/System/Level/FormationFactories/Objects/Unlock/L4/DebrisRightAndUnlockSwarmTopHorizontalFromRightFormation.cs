/*
 * Produces a composite spawner that runs the easy L-shaped top unlock swarm alongside the
 * horizontal debris swarm from the right. It is built from two injected factories that both
 * receive the caller's options and config unchanged. The list order is unlock swarm, then debris.
 * The composite is created with 0f as its leading argument, the same value used by the other
 * debris-plus-unlock pairings.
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
    public class DebrisRightAndUnlockSwarmTopHorizontalFromRightFormation : FormationFactoryBase
    <Assets.Scripts.System.Level.Model.FormationConfiguration>, IUnlockSpacecraftFormationFactory
    {

        [Inject]
        public UnlockVerticalLSwarmTopFormationEasy UnlockVerticalLSwarmTopFormationEasy { get; set; }

        /// <summary>
        /// The property is named VerticalMinionSwarmFormation, but it holds the right-side
        /// horizontal debris factory.
        /// </summary>
        [Inject]
        public HorizontalDebrisSwarmFromRightFormation VerticalMinionSwarmFormation { get; set; }

        public DebrisRightAndUnlockSwarmTopHorizontalFromRightFormation()
            : base(4)
        {
            // The new configuration carries level-two enemy firing and belongs only to this
            // factory instance.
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
