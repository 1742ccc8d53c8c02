/*
 * Declares three cannon perks on CannonPerk, each limited to one active copy. Each passes an
 * availability configuration and two numbers to CannonPerk. These are 0.1 and 0 for Damage10, 0.2
 * and 0 for Damage20, and 0 and 0.1 for FireRate10. The two 10 perks are available from level 0.
 * The 20 damage perk needs level 15 and lists CannonUpDamage10Perk as its blocking dependency.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class CannonUpDamage10Perk : CannonPerk
    {
        public CannonUpDamage10Perk()
            : base(new PerkAvailabilityConfiguration {Level = 0}, 0.1f, 0)
        {
            Rarity = FeatureRarity.Common;
            MaxActiveCount = 1;
        }
    }

    public class CannonUpDamage20Perk : CannonPerk
    {
        public CannonUpDamage20Perk()
            : base(
                new PerkAvailabilityConfiguration
                    {
                        Level = 15,
                        BlockingDependencies =
                            new MultiplePerkDependencyConfiguration
                                {
                                    ProbabilityMultiplier = 1,
                                    PerkDependencies = new List<PerkDependenciesConfiguration>
                                                           {
                                                               new PerkDependenciesConfiguration
                                                                   {DependencyType = typeof (CannonUpDamage10Perk)}
                                                           }
                                }
                    },
                0.2f, 0)
        {
            Rarity = FeatureRarity.Uncommon;
            MaxActiveCount = 1;
        }
    }

    public class CannonUpFireRate10Perk : CannonPerk
    {
        public CannonUpFireRate10Perk()
            : base(new PerkAvailabilityConfiguration {Level = 0}, 0, 0.1f)
        {
            Rarity = FeatureRarity.Common;
            MaxActiveCount = 1;
        }
    }
}
