/*
 * Sets up a projectile-hit perk that spawns a Grenade weapon, with availability level 40 and 0.075
 * base probability. It is marked Common and has a tick interval of 0.5.
 */
using Assets.Scripts.System.Features.Perks.OneTime;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    /// <summary>
    /// Player Projectile Explosion
    /// </summary>
    internal class PlayerProjectileSpawnsExplosionPerk : PlayerProjectileHitSpawnsWeaponBase
    {
        public PlayerProjectileSpawnsExplosionPerk()
            : base(
                  new PerkAvailabilityConfiguration
                  {
                      Level = 40
                  },
                  baseProbability: 0.075f,
                  weaponType: WeaponType.Grenade)
        {
            Rarity = FeatureRarity.Common;
            // This is the only perk in these files that sets TickInterval.
            TickInterval = 0.5f;
        }
    }
}
