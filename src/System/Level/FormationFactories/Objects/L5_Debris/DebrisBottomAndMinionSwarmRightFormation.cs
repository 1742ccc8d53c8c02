/*
 * Builds a level-five wave that combines a HorizontalMinionSwarmRightFormation with a
 * VerticalDebrisBottomSwarmFormation in a composite whose first argument is 0. The constructor
 * gives this factory level-two firing, and both children get the same options and config.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5_Debris
{
    public class DebrisBottomAndMinionSwarmRightFormation
        : FormationFactoryBase<Model.FormationConfiguration>
    {
        public DebrisBottomAndMinionSwarmRightFormation() : base(Constants.LevelFiveIndex)
        {
            Configuration = new Model.FormationConfiguration();
            Configuration.EnemyFiringConfiguration = Model.FormationConfiguration.LevelTwoFiringConfig;
        }

        #region DI (formations)

        [Inject]
        public HorizontalMinionSwarmRightFormation HorizontalMinionSwarmFormation { get; set; }
        /// <summary>
        /// Though named VerticalMinionSwarmFormation, this property holds the bottom debris swarm
        /// factory, and the type, not the name, sets what is built.
        /// </summary>
        [Inject]
        public VerticalDebrisBottomSwarmFormation VerticalMinionSwarmFormation { get; set; }

        #endregion

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var formations = new List<IFormationSpawner>
            {
                HorizontalMinionSwarmFormation.CreateFormation(options,config),
                VerticalMinionSwarmFormation.CreateFormation(options,config)
            };

            return new FormationSpawnComposite(0, formations);
        }
    }
}
