/*
 * Settings read by ControlledEnemyWeaponsModuleView to decide when an enemy starts firing, how
 * long bursts and pauses last, and whether it fires only once.
 */
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{
    public class EnemyFiringConfiguration
    {
        public Vector2? DistanceOffset  { get; set; }

        public Interval FirePeriod { get; set; }

        public Interval InitialFireDelay { get; set; }

        public bool FireSingle { get; set; }

        public Interval IdleTime { get; set; }

        public static EnemyFiringConfiguration FireOnceAtOffset(Vector2 offset)
        {
            // Fires one shot after moving the offset; the 3600 s period keeps the fire cycle from
            // turning back on for an hour.
            var firingConfiguration = new EnemyFiringConfiguration
            {
                DistanceOffset = offset,
                FireSingle = true,
                FirePeriod = new Interval { Value = 3600 }
            };

            return firingConfiguration;
        }
    }
}
