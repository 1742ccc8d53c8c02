/*
 * Builds a level-five wave of a debris swarm from the left followed by three inverted easy minion
 * staircases, all in a composite whose first argument is 5. The constructor gives this factory
 * level-one firing.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5_Debris
{
    public class DebrisLeftAndMinionInvertedStaircaseRightFormation
        : FormationFactoryBase<Model.FormationConfiguration>
    {
        public DebrisLeftAndMinionInvertedStaircaseRightFormation() : base(Constants.LevelFiveIndex)
        {
            Configuration = new Model.FormationConfiguration();
            Configuration.EnemyFiringConfiguration = Model.FormationConfiguration.LevelOneFiringConfig;
        }

        #region DI (formations)

        [Inject]
        public HorizontalDebrisSwarmFromLeftFormation HorizontalDebrisSwarmFromLeftFormation { get; set; }
        /// <summary>
        /// Despite its name, this property holds a MinionStaircaseInvertedFormationEasy, so all
        /// three staircases built below are inverted.
        /// </summary>
        [Inject]
        public MinionStaircaseInvertedFormationEasy MinionStaircaseFormationEasy { get; set; }

        #endregion

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // The one injected staircase factory is called three times, which produces three
            // separate list entries.
            var formations = new List<IFormationSpawner>
            {
                HorizontalDebrisSwarmFromLeftFormation.CreateFormation(options,config),
                MinionStaircaseFormationEasy.CreateFormation(options,config),
                MinionStaircaseFormationEasy.CreateFormation(options,config),
                MinionStaircaseFormationEasy.CreateFormation(options,config),
            };

            return new FormationSpawnComposite(5, formations);
        }
    }
}
