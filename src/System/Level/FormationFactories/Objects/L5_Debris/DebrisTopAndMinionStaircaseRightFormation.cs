/*
 * Builds a level-five wave that pairs a top debris swarm with three minion staircases: super-easy
 * normal, super-easy inverted and easy normal. They are wrapped in a composite whose first
 * argument is 5. The constructor gives this factory level-one firing. Apart from the debris
 * factory type, this wave matches the bottom-debris staircase variant.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Pathing;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5_Debris
{
    public class DebrisTopAndMinionStaircaseRightFormation
        : FormationFactoryBase<Model.FormationConfiguration>
    {
        public DebrisTopAndMinionStaircaseRightFormation() : base(Constants.LevelFiveIndex)
        {
            Configuration = new Model.FormationConfiguration();
            Configuration.EnemyFiringConfiguration = Model.FormationConfiguration.LevelOneFiringConfig;
        }

        #region DI (formations)

        /// <summary>
        /// Though named HorizontalDebrisSwarmFromLeftFormation, this property holds a
        /// VerticalDebrisTopSwarmFormation, which is the swarm actually built.
        /// </summary>
        [Inject]
        public VerticalDebrisTopSwarmFormation HorizontalDebrisSwarmFromLeftFormation { get; set; }
        [Inject]
        public MinionStaircaseInvertedFormationSuperEasy MinionInvertedStaircaseFormationSuperEasy { get; set; }

        [Inject]
        public MinionStaircaseFormationSuperEasy MinionStaircaseFormationSuperEasy { get; set; }


        [Inject]
        public MinionStaircaseFormationEasy MinionStaircaseFormationEasy { get; set; }

        #endregion

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // Each injected factory is used once, and any unset property throws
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
