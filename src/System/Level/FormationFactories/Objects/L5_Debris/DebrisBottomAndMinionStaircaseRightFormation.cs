/*
 * Builds a level-five wave that pairs a bottom debris swarm with three minion staircases:
 * super-easy normal, super-easy inverted and easy normal, in that order. The constructor gives
 * this factory level-one firing. CreateFormation builds each child with the same options and
 * config and wraps all four in a composite whose first argument is 5.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5_Debris
{
    public class DebrisBottomAndMinionStaircaseRightFormation
        : FormationFactoryBase<Model.FormationConfiguration>
    {
        public DebrisBottomAndMinionStaircaseRightFormation() : base(Constants.LevelFiveIndex)
        {
            Configuration = new Model.FormationConfiguration();
            Configuration.EnemyFiringConfiguration = Model.FormationConfiguration.LevelOneFiringConfig;
        }

        #region DI (formations)

        /// <summary>
        /// The property name says horizontal from left, but its type is
        /// VerticalDebrisBottomSwarmFormation, and that type is what gets built.
        /// </summary>
        [Inject]
        public VerticalDebrisBottomSwarmFormation HorizontalDebrisSwarmFromLeftFormation { get; set; }
        [Inject]
        public MinionStaircaseInvertedFormationSuperEasy MinionInvertedStaircaseFormationSuperEasy { get; set; }

        [Inject]
        public MinionStaircaseFormationSuperEasy MinionStaircaseFormationSuperEasy { get; set; }


        [Inject]
        public MinionStaircaseFormationEasy MinionStaircaseFormationEasy { get; set; }

        #endregion

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // Each of the four injected factories is used once, and any unset property throws
            // NullReferenceException here.
            var formations = new List<IFormationSpawner>
            {
                HorizontalDebrisSwarmFromLeftFormation.CreateFormation(options,config),
                MinionStaircaseFormationSuperEasy.CreateFormation(options,config),
                MinionInvertedStaircaseFormationSuperEasy.CreateFormation(options,config),
                MinionStaircaseFormationEasy.CreateFormation(options,config),
            };

            return new FormationSpawnComposite(5, formations);
        }
    }
}
