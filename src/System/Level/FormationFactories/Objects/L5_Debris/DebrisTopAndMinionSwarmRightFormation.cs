/*
 * Builds a level-five wave that combines a HorizontalMinionSwarmRightFormation with a
 * VerticalDebrisTopSwarmFormation in a composite whose first argument is 0. This factory's own
 * configuration uses level-two firing.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;
using Assets.Scripts.System.Level.FormationsSpawner;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5_Debris
{
    public class DebrisTopAndMinionSwarmRightFormation
        : FormationFactoryBase<Model.FormationConfiguration>
    {
        public DebrisTopAndMinionSwarmRightFormation() : base(Constants.LevelFiveIndex)
        {
            Configuration = new Model.FormationConfiguration();
            Configuration.EnemyFiringConfiguration = Model.FormationConfiguration.LevelTwoFiringConfig;
        }

        #region DI (formations)

        [Inject]
        public HorizontalMinionSwarmRightFormation HorizontalMinionSwarmFormation { get; set; }
        /// <summary>
        /// Though named VerticalMinionSwarmFormation, this property holds the top debris swarm
        /// factory. The top and bottom variants differ only in this type.
        /// </summary>
        [Inject]
        public VerticalDebrisTopSwarmFormation VerticalMinionSwarmFormation { get; set; }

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
