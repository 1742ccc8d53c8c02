/*
 * Rarity tiers for features, rising from None at zero to Legendary.
 */
namespace Assets.Scripts.System.Features
{
    public enum FeatureRarity
    {
        None, Common, Uncommon, Rare, Epic, Legendary
    }
}
