/*
 * Sets the ProjectilesMultiplier of the WeaponsModuleView on the spacecraft's GameObject to the
 * configured projectile count times ActiveCount.
 */
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Modules.Weapons;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class SpacecraftProjectileMultipleProjectilesPerk : OneTimePerk<SpacecraftFeatureConfig>
    {
        private readonly int _nrOfProjectiles;

        protected SpacecraftProjectileMultipleProjectilesPerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration, int nrOfProjectiles) : base(perkAvailabilityConfiguration)
        {
            _nrOfProjectiles = nrOfProjectiles;
        }

        public override void Activate()
        {
            var weaponModule = Config.GameObject.GetComponent<WeaponsModuleView>();
            // Assigned, not added: 5 projectiles at ActiveCount 2 give a multiplier of 10,
            // replacing any earlier value.
            var newNumber = _nrOfProjectiles * ActiveCount;
            weaponModule.ProjectilesMultiplier = newNumber;
        }
    }
}
