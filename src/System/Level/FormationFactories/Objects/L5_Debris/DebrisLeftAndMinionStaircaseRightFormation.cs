/*
 * Builds a level-five wave of a debris swarm from the left and three easy minion staircases. It
 * passes a delay list to the composite instead of a single number. The constructor gives this
 * factory level-one firing.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5_Debris
{
    public class DebrisLeftAndMinionStaircaseRightFormation
        : FormationFactoryBase<Model.FormationConfiguration>
    {
        public DebrisLeftAndMinionStaircaseRightFormation() : base(Constants.LevelFiveIndex)
        {
            Configuration = new Model.FormationConfiguration();
            Configuration.EnemyFiringConfiguration = Model.FormationConfiguration.LevelOneFiringConfig;
        }

        #region DI (formations)

        [Inject]
        public HorizontalDebrisSwarmFromLeftFormation HorizontalDebrisSwarmFromLeftFormation { get; set; }

        [Inject]
        public MinionStaircaseFormationEasy MinionStaircaseFormationEasy { get; set; }

        #endregion

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        { 
            // The same staircase factory is called three times, which gives four spawners in all.
            var formations = new List<IFormationSpawner>
            {
                HorizontalDebrisSwarmFromLeftFormation.CreateFormation(options,config),
                MinionStaircaseFormationEasy.CreateFormation(options,config),
                MinionStaircaseFormationEasy.CreateFormation(options,config),
                MinionStaircaseFormationEasy.CreateFormation(options,config)
            };

            // Three delays are given for four formations: 2, 6 and 6, which total 14.
            var delays = new List<float>
            {
                2,
                6,
                6
            };


            // This composite overload takes the delay list, while the sibling staircase waves pass
            // a single value of 5.
            return new FormationSpawnComposite(delays, formations);
        }
    }
}
