/*
 * A preset squid formation: four vertical squids entering from the bottom-right spawn point at
 * speed 1.5, spawned 1.5 apart, with range 12 and cone angle 15. Aggregators in this document use
 * it as a protector and may overwrite its firing configuration before creating it.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.Unity.Helpers;
using strange.extensions.injector.api;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public class VerticalSquidsFromBottomProtectorLong : SquidFormationBase
    {
        /// <summary>
        /// The only setting that differs from the short protector is Range, which is 12 here
        /// against 7.5 there.
        /// </summary>
        public VerticalSquidsFromBottomProtectorLong()
            : base(
                new SquidFormationConfiguration
                {
                    SquidName = "SpaceSquid",
                    StartPoint = ScreenHelpers.BottomRightDownSpawnPoint,
                    Rotation = 0,
                    SpawnInterval = 1.5f,
                    TargetSpeed = 1.5f,
                    Range = 12,
                    Quantity = 4,
                    ConeAngle = 15,
                    IsVertical = true,
                    EnemyFiringConfiguration = new EnemyFiringConfiguration
                    {
                        FireSingle = false,
                        InitialFireDelay = 0f,
                        FirePeriod = new Interval(3f, 1.5f)
                    },
                    HealthMultiplier = 1
                }, -1)
        {
        }
    }
}
