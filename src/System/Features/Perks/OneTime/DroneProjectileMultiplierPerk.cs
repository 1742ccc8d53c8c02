/*
 * Raises the DroneModule's projectile, healing and damage multipliers on the spacecraft, adding
 * the module if it is missing.
 */
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Features.Perks;
using Assets.Scripts.System.Modules.Drone;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class DroneProjectileMultiplierPerk : OneTimePerk<SpacecraftFeatureConfig>
    {
        protected DroneModule DroneModule;
        protected readonly int Multiplier;


        protected DroneProjectileMultiplierPerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration, int multiplier)
            : base(perkAvailabilityConfiguration)
        {
            Multiplier = multiplier;
        }

        public override void Activate()
        {
            DroneModule = Config.GameObject.GetOrAddComponent<DroneModule>();
            // With Multiplier 2 and ActiveCount 3, ProjectileMultiplier grows by 3. Healing and
            // damage each grow by ActiveCount alone, here 3, and every Activate call adds again.
            DroneModule.ProjectileMultiplier += (Multiplier - 1) * ActiveCount;
            DroneModule.HealingMultiplier += ActiveCount;
            DroneModule.DamageMultipliers += ActiveCount;
        }
    }
}
