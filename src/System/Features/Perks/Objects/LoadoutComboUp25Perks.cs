/*
 * Defines three loadout combo perks, one each for Cannon, Missile and Laser, which pass a weapon
 * type and fire rate and damage fractions to SpacecraftLoadoutComboPerk. Each perk is offered from
 * a minimum level. Each lists the 15% combo perk of the same weapon type as its only blocking
 * dependency, with a probability multiplier of 3. The percentages are fractions, so 0.25f stands
 * for 25%. The laser card passes 0.0f for fire rate, so it raises damage only.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Features.Perks.OneTime;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    /// <summary>
    /// Upgrades a Cannon in a loadout combo by 25% firerate and 25% damage
    /// </summary>
    public class LoadoutCannonComboUpFireRate25Damage25Perk : SpacecraftLoadoutComboPerk
    {
        /// <summary>
        /// Follows the 15% cannon combo perk, from level 20.
        /// </summary>
        public LoadoutCannonComboUpFireRate25Damage25Perk()
            : base(
                perkAvailabilityConfiguration: new PerkAvailabilityConfiguration
                {
                    Level = 20,
                    BlockingDependencies = new MultiplePerkDependencyConfiguration
                    {
                        ProbabilityMultiplier = 3,
                        PerkDependencies = new List<PerkDependenciesConfiguration>
                        {
                            new PerkDependenciesConfiguration
                            {
                                // The single dependency is the 15% cannon combo perk, so the two
                                // cannon cards form one chain.
                                DependencyType = typeof(LoadoutCannonComboUpFireRate15Damage15Perk)
                            }
                        }
                    }
                },
                typeCombo: WeaponType.Cannon,
                fireRatePercentage: 0.25f, damagePercentage: 0.25f)
        {
            // Rare, like the missile card; the laser card in this file is Epic.
            Rarity = FeatureRarity.Rare;
        }
    }

    /// <summary>
    /// Upgrades a Missile in a loadout combo by 25% firerate and 25% damage
    /// </summary>
    public class LoadoutMissileComboUpFireRate25Damage25Perk : SpacecraftLoadoutComboPerk
    {
        /// <summary>
        /// Uses the same level, multiplier and percentages as the cannon card; only the weapon type
        /// and the dependency differ.
        /// </summary>
        public LoadoutMissileComboUpFireRate25Damage25Perk()
            : base(
                perkAvailabilityConfiguration: new PerkAvailabilityConfiguration
                {
                    Level = 20,
                    BlockingDependencies = new MultiplePerkDependencyConfiguration
                    {
                        ProbabilityMultiplier = 3,
                        PerkDependencies = new List<PerkDependenciesConfiguration>
                        {
                            new PerkDependenciesConfiguration
                            {
                                // Names the 15% missile combo perk, the missile counterpart of the
                                // cannon card's dependency.
                                DependencyType = typeof(LoadoutMissileComboUpFireRate15Damage15Perk)
                            }
                        }
                    }
                },
                typeCombo: WeaponType.Missile,
                fireRatePercentage: 0.25f, damagePercentage: 0.25f)
        {
            // Rare, matching the cannon card.
            Rarity = FeatureRarity.Rare;
        }
    }

    /// <summary>
    /// Upgrades a Laser in a loadout combo by 25% damage
    /// </summary>
    public class LoadoutLaserComboUpDamage25Perk : SpacecraftLoadoutComboPerk
    {
        /// <summary>
        /// Follows the 15% laser combo perk, which unlocks at level 40, so this one from level 60.
        /// </summary>
        public LoadoutLaserComboUpDamage25Perk()
            : base(
                perkAvailabilityConfiguration: new PerkAvailabilityConfiguration
                {
                    Level = 60,
                    BlockingDependencies = new MultiplePerkDependencyConfiguration
                    {
                        ProbabilityMultiplier = 3,
                        PerkDependencies = new List<PerkDependenciesConfiguration>
                        {
                            new PerkDependenciesConfiguration
                            {
                                // Names the 15% laser combo perk; this card's level of 60 is well
                                // above the 20 of the cannon and missile cards.
                                DependencyType = typeof(LoadoutLaserComboUpDamage15Perk)
                            }
                        }
                    }
                },
                typeCombo: WeaponType.Laser,
                fireRatePercentage: 0.0f, damagePercentage: 0.25f)
        {
            // Epic, whereas the cannon and missile cards in this file are Rare.
            Rarity = FeatureRarity.Epic;
        }
    }
}
