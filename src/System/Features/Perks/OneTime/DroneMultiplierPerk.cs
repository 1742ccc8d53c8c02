/*
 * Raises the Multiplier on the spacecraft's DroneModule, adding the component if the game object
 * lacks one.
 */
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Features.Perks;
using Assets.Scripts.System.Modules.Drone;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class DroneMultiplierPerk : OneTimePerk<SpacecraftFeatureConfig>
    {
        public int Multiplier { get; private set; }
        protected DroneModule DroneModule;
        protected DroneMultiplierPerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration, int multiplier)
            : base(perkAvailabilityConfiguration)
        {
            Multiplier = multiplier;
        }



        public override void Activate()
        {
            DroneModule = Config.GameObject.GetComponent<DroneModule>();
            if (DroneModule == null)
                DroneModule = Config.GameObject.AddComponent<DroneModule>();
            // Each active copy adds Multiplier - 1. With Multiplier 3 and ActiveCount 2, the
            // module's value grows by 4, and every further Activate call adds the same amount
            // again.
            for (var i = 0; i < ActiveCount; i++)
            {
                DroneModule.Multiplier += Multiplier - 1;
            }
        }
    }
}
