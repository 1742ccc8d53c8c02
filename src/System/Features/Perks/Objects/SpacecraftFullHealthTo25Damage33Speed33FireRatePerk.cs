
/*
 * Declares a full-health perk with level 20 and the values 0.25, 0.33 and 0.33, allowing up to two
 * copies rated Rare. Its blocking dependency names
 * SpacecraftFullHealthTo15Damage15Speed05FireRatePerk with multiplier 1, which ties it to that
 * lower-valued variant.
 */
namespace Assets.Scripts.System.Features.Perks.Objects
{
    using global::System.Collections.Generic;
    using Assets.Scripts.System.Features.Perks.Observable;

    public class SpacecraftFullHealthTo25Damage33Speed33FireRatePerk : SpacecraftDamageSpeedFireRateWhenFullHealthPerkBase
    {
        public SpacecraftFullHealthTo25Damage33Speed33FireRatePerk()
            : base(
                new PerkAvailabilityConfiguration
                {
                    Level = 20,
                    BlockingDependencies = new MultiplePerkDependencyConfiguration
                    {
                        ProbabilityMultiplier = 1,
                        PerkDependencies = new List<PerkDependenciesConfiguration>
                        {
                            new PerkDependenciesConfiguration
                            {
                                DependencyType = typeof(SpacecraftFullHealthTo15Damage15Speed05FireRatePerk)
                            }
                        }
                    }
                },
                   
                0.25f, 0.33f, 0.33f)
        {
            MaxActiveCount = 2;
            Rarity = FeatureRarity.Rare;
        }
    }
}
