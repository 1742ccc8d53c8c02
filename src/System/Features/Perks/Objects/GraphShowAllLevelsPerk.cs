/*
 * Declares a one-time perk available from level 25, limited to one copy and rated Epic, whose
 * Activate has no body.
 */
using Assets.Scripts.System.Features.Configs;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class GraphShowAllLevelsPerk : OneTimePerk<FeatureConfig>
    {

        public GraphShowAllLevelsPerk() : base(new PerkAvailabilityConfiguration { Level = 25 })
        {
            MaxActiveCount = 1;

            Rarity = FeatureRarity.Epic;
        }

        #region IPerk members

        public override void Activate()
        {

        }

        #endregion
    }
}
