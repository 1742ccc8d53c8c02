/*
 * Builds a level-five debris wave from a HorizontalMinionSwarmRightFormation child and a
 * HorizontalDebrisSwarmFromLeftFormation child, placed in a composite whose first argument is 0.
 * The constructor sets level-two firing on this factory's own configuration. CreateFormation
 * passes the same options and config to both injected children.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Pathing;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5_Debris
{
    public class DebrisAndMinionSwarmHorizontalFormationThree
        : FormationFactoryBase<Model.FormationConfiguration>
    {
        public DebrisAndMinionSwarmHorizontalFormationThree() : base(Constants.LevelFiveIndex)
        {
            Configuration = new Model.FormationConfiguration();
            Configuration.EnemyFiringConfiguration = Model.FormationConfiguration.LevelTwoFiringConfig;
        }

        #region DI (formations)

        [Inject]
        public HorizontalMinionSwarmRightFormation HorizontalMinionSwarmFormation { get; set; }
        /// <summary>
        /// Though named VerticalMinionSwarmFormation, this property holds a
        /// HorizontalDebrisSwarmFromLeftFormation, and its type decides what CreateFormation
        /// builds.
        /// </summary>
        [Inject]
        public HorizontalDebrisSwarmFromLeftFormation VerticalMinionSwarmFormation { get; set; }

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
