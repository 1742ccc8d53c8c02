/*
 * Combines a light horizontal minion swarm with a debris swarm entering from the left into one
 * composite spawner. Both child formations come from injected factories and receive the same
 * options and config. The property named VerticalMinionSwarmFormation holds the left debris swarm
 * factory.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;
using Assets.Scripts.System.Level.FormationFactories.Objects.L5_Debris;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Modules.Weapons;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L6_Debris
{
    public class DebrisAndMinionSwarmHorizontalFromLeftFormation : FormationFactoryBase<FormationConfiguration>
    {
        /// <summary>
        /// Passes 2 to the base and sets the level-two firing preset on a new configuration object.
        /// </summary>
        public DebrisAndMinionSwarmHorizontalFromLeftFormation() : base(2)
        {
            Configuration = new FormationConfiguration();
            Configuration.EnemyFiringConfiguration = FormationConfiguration.LevelTwoFiringConfig;
        }

        [Inject]
        public HorizontalMinionSwarmFormationLight HorizontalMinionSwarmFormation { get; set; }

        [Inject]
        public HorizontalDebrisSwarmFromLeftFormation VerticalMinionSwarmFormation { get; set; }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            var spawners = new List<IFormationSpawner>
            {
                HorizontalMinionSwarmFormation.CreateFormation(options, config),
                VerticalMinionSwarmFormation.CreateFormation(options, config),
            };

            // The composite gets 0 as its float argument, with the minion swarm listed first in
            // the list of two spawners.
            return new FormationSpawnComposite(0f, spawners);
        }
    }
}
