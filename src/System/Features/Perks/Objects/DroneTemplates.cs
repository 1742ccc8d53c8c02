using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    /// <summary>
    /// Builds the drone model a drone perk clones on activation: one slot at the origin, an empty
    /// loadout and the drone kind as Type, which the drone module and configurator switch on.
    /// </summary>
    public static class DroneTemplates
    {
        private const float DroneHealth = 10f;
        private const float DroneSpeed = 8f;

        public static Spacecraft Get(SpacecraftType type)
        {
            return new Spacecraft
            {
                Name = GetName(type),
                Type = type,
                Health = DroneHealth,
                Speed = DroneSpeed,
                Slots = new Slots { new Slot { X = 0, Y = 0 } }
            };
        }

        private static string GetName(SpacecraftType type)
        {
            switch (type)
            {
                case SpacecraftType.AttackingDrone:
                    return DroneTypes.Attacking;
                case SpacecraftType.HealingDrone:
                    return DroneTypes.Healing;
                case SpacecraftType.ShieldDrone:
                    return DroneTypes.Shield;
                case SpacecraftType.HomingDrone:
                    return DroneTypes.Homing;
                case SpacecraftType.FlamethrowerDrone:
                    return "Flamethrower Drone";
                case SpacecraftType.VomitDrone:
                    return "Vomit Drone";
                case SpacecraftType.CopycatDrone:
                    return "Copycat Drone";
                default:
                    return type.ToString();
            }
        }
    }
}
