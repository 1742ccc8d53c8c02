/*
 * Shared perk limits and step sizes: scale intervals; minimum fire rate, damage, speed and health;
 * and negative and positive modifier pairs for projectile and spacecraft stats.
 */
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Features.Perks
{
    public static class PerkConstants
    {
        public static readonly Interval SpacecraftScaleLimits = new Interval(0.25f, 12f);
        /// <summary>
        /// The upper bound is int.MaxValue converted to float, so in practice only the 0.4 lower
        /// bound restricts projectile scale.
        /// </summary>
        public static readonly Interval ProjectileScaleLimits = new Interval(0.4f, int.MaxValue);
        public static readonly float WeaponMinFireRate = 0.33f;
        public static readonly float ProjectileMinDamage = 0.1f;
        public static readonly float SpacecraftMinSpeed = 2f;
        public static readonly float SpacecraftMinHealth = 5f;

        /// <summary>
        /// Each pair holds separate values for the negative and positive direction, such as 0.15
        /// and 0.2 for projectile damage.
        /// </summary>
        public static BinaryFloat ScaledProjectileDamageModifiers = new BinaryFloat() { Negative = 0.15f, Positive = 0.2f };
        public static BinaryFloat ScaledProjectileScale = new BinaryFloat() { Negative = 0.2f, Positive = 1f };
        public static BinaryFloat ScaledProjectileFireRateModiers = new BinaryFloat() { Negative = 0.15f, Positive = 0.15f };

        public static BinaryFloat ScaledSpacecraftHealthModifiers = new BinaryFloat() { Negative = 0.025f, Positive = 0.25f };
        public static BinaryFloat ScaledSpacecraftScale = new BinaryFloat() { Negative = 0.25f, Positive = 0.5f };
        public static BinaryFloat ScaledSpacecraftSpeedModifiers = new BinaryFloat() { Negative = 0.15f, Positive = 0.1f };


    }
}
