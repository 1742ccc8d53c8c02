/*
 * Puts an injected easy ramp minion swarm first, then Quantity copies of the top-right
 * three-element laser formation, all in one composite. The single gap value comes from the
 * configuration passed in by the subclass.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L1;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public class LasersOnTopHorizontalRampMinionSwarmFormationBase
        : FormationFactoryBase<HorizontalLaserTurretsConfiguration>
    {
    
        /// <summary>
        /// Takes the configuration before minLevel, the reverse order of the sibling aggregator
        /// bases.
        /// </summary>
        protected LasersOnTopHorizontalRampMinionSwarmFormationBase(
            HorizontalLaserTurretsConfiguration configuration,
            int minLevel) : base(minLevel)
        {
            Configuration = configuration;
        }

        [Inject]
        public HorizontalRampMinionSwarmFormationEasy HorizontalRampMinionSwarmFormationEasy { get; set; }

        [Inject]
        public HorizontalLaser3ElementsTopRightFormation HorizontalLaser3ElementsTopRightFormation { get; set; }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // The swarm is always the first entry, so Quantity 3 gives 4 spawners. A Quantity of
            // zero or less leaves only the swarm.
            var spawnersDict = new List<IFormationSpawner>
            {
                HorizontalRampMinionSwarmFormationEasy.CreateFormation(options, config)
            };
            for (int i = 0; i < Configuration.Quantity; i++)
            {
                var formation = HorizontalLaser3ElementsTopRightFormation.CreateFormation(options, config);
                spawnersDict.Add(formation);
            }
            // The TimeBetweenSpawns value is handed over once for the whole list.
            return new FormationSpawnComposite(
                Configuration.TimeBetweenSpawns, spawnersDict);
        }
    }
}
