/*
 * Turns every weapon on the spacecraft into a piercing weapon, then does the same for each drone
 * model held by the DroneModule on the same GameObject. If that module is absent, only the
 * spacecraft is changed.
 */
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Modules.Drone;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    internal class PiercingShotsPerk : OneTimePerk<SpacecraftFeatureConfig>
    {
        public PiercingShotsPerk() : base(new PerkAvailabilityConfiguration { Level = 30 })
        {
            MaxActiveCount = 1;
            Rarity = FeatureRarity.Epic;
            // At -100, this priority sits far from the 7 to 10 used by the multiple-projectile
            // perks; the sort direction is decided by the caller.
            ActivationPriority = -100; 
        }

        public override void Activate()
        {
            // The spacecraft is converted before the drone check, so a missing DroneModule still
            // leaves the spacecraft's weapons piercing.
            PerkHelpers.ChangeAllWeaponsToPiercing(Config.Spacecraft);

            var droneModule = Config.GameObject.GetComponent<DroneModule>();
            // Without a DroneModule there are no drone models to convert.
            if (droneModule == null)
            {
                return;
            }

            // Only drones already in ModelList when Activate runs are converted by this call.
            foreach (var drone in droneModule.ModelList)
            {
                PerkHelpers.ChangeAllWeaponsToPiercingDrone(drone);
            }
        }
    }
}
