/*
 * Sets the RadialFactor of the WeaponsModuleView on the spacecraft's GameObject to the configured
 * projectile count times ActiveCount.
 */
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Modules.Weapons;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class SpacecraftProjectileMultipleRadialProjectilesPerk : OneTimePerk<SpacecraftFeatureConfig>
    {
        private readonly int _nrOfProjectiles;
        protected SpacecraftProjectileMultipleRadialProjectilesPerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration, int nrOfProjectiles) : base(perkAvailabilityConfiguration)
        {
            _nrOfProjectiles = nrOfProjectiles;
        }

        public override void Activate()
        {
            var weaponModuleView = Config.GameObject.GetComponent<WeaponsModuleView>();
            // Example: 4 projectiles at ActiveCount 3 set RadialFactor to 12; the value overwrites
            // rather than accumulates.
            var newRadialFactor = _nrOfProjectiles * ActiveCount;
            weaponModuleView.RadialFactor = newRadialFactor;
        }
    }
}
