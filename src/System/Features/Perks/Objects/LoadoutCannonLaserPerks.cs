using Assets.Scripts.System.Features.Perks.OneTime;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    /// <summary>
    /// Upgrades a Cannon in a loadout combo by 15% firerate and 15% damage
    /// </summary>
    public class LoadoutCannonComboUpFireRate15Damage15Perk : SpacecraftLoadoutComboPerk
    {
        /// <summary>
        /// Level 0 cannon combo perk: +15% fire rate and +15% damage.
        /// </summary>
        public LoadoutCannonComboUpFireRate15Damage15Perk()
            : base(
                perkAvailabilityConfiguration: new PerkAvailabilityConfiguration { Level = 0 },
                typeCombo: WeaponType.Cannon,
                fireRatePercentage: 0.15f, damagePercentage: 0.15f)
        {
            Rarity = FeatureRarity.Uncommon;
        }
    }

    /// <summary>
    /// Upgrades a Missile in a loadout combo by 15% firerate and 15% damage
    /// </summary>
    public class LoadoutMissileComboUpFireRate15Damage15Perk : SpacecraftLoadoutComboPerk
    {
        /// <summary>
        /// Same values as the cannon combo perk, applied to missiles.
        /// </summary>
        public LoadoutMissileComboUpFireRate15Damage15Perk()
            : base(
                perkAvailabilityConfiguration: new PerkAvailabilityConfiguration { Level = 0 },
                typeCombo: WeaponType.Missile,
                fireRatePercentage: 0.15f, damagePercentage: 0.15f)
        {
            Rarity = FeatureRarity.Uncommon;
        }
    }

    /// <summary>
    /// Upgrades a Laser in a loadout combo by 15% damage
    /// </summary>
    public class LoadoutLaserComboUpDamage15Perk : SpacecraftLoadoutComboPerk
    {
        /// <summary>
        /// The laser combo passes a fire rate of 0 and unlocks later, at level 40.
        /// </summary>
        public LoadoutLaserComboUpDamage15Perk()
            : base(
                perkAvailabilityConfiguration: new PerkAvailabilityConfiguration { Level = 40 },
                typeCombo: WeaponType.Laser,
                fireRatePercentage: 0.0f, damagePercentage: 0.15f)
        {
            Rarity = FeatureRarity.Rare;
        }
    }
}
