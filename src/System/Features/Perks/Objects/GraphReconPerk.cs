/*
 * Makes the level controller refresh its graph probabilities each time the perk's active count
 * changes to a positive value, while Activate itself does nothing.
 */
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class GraphReconPerk : OneTimePerk<SpacecraftFeatureConfig>
    {
        public float NonSpecialLevelMeanMultiplier = 0.5f;

        public GraphReconPerk() : base(new PerkAvailabilityConfiguration {Level = 0})
        {
            Rarity= FeatureRarity.Common;
        }

        [Inject]
        public LevelController LevelController { get; set; }

        #region IPerk members

        public override void Activate()
        {
        }
        #endregion
        /// <summary>
        /// Runs from the ActiveCount setter, so going from 1 to 2 refreshes again, while dropping
        /// to 0 does not.
        /// </summary>
        protected override void OnPerkActiveCountChanged()
        {
            base.OnPerkActiveCountChanged();
            if (ActiveCount > 0)
            {
                LevelController.RefreshGraphProbabilties(null);  
            }
        }
    }
}
