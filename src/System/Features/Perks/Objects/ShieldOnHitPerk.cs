/*
 * Defines two shield-after-hit perks that differ only in base class and numbers: the Rare one uses
 * Level 20 with 0.1 and 1.75, and the Common buggy one uses Level 0 with 0.125 and 0.75.
 */
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class ShieldOnHitPerk : SpawnShieldAfterHitPerkBase
    {
        public ShieldOnHitPerk() : base(new PerkAvailabilityConfiguration {Level = 20}, 0.1f, 1.75f)
        {
            Rarity = FeatureRarity.Rare;
        }
    }

    public class BuggyShieldOnHitPerk : SpawnBuggyShieldAfterHitPerkBase
    {
        public BuggyShieldOnHitPerk() : base(new PerkAvailabilityConfiguration {Level = 0}, 0.125f, 0.75f)
        {
            Rarity = FeatureRarity.Common;
        }
    }
}
