/*
 * Configures a Rare perk by handing ProjectileMissPerkBase an availability Level of 20 and the
 * value 0.08.
 */
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    internal class ProjectileMissPerk : ProjectileMissPerkBase
    {
        public ProjectileMissPerk() : base(new PerkAvailabilityConfiguration {Level = 20}, 0.08f)
        {
            Rarity = FeatureRarity.Rare;
        }
    }
}
