/*
 * A preset squid formation: four vertical squids from the bottom-right spawn point at speed 1.5,
 * spawned 1.5 apart, with range 7.5 and cone angle 15. Several aggregators here use it as a
 * spawner or protector and may overwrite its firing settings.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public class VerticalSquidsFromBottomProtectorShort : SquidFormationBase
    {
        public VerticalSquidsFromBottomProtectorShort()
            : base(
                new SquidFormationConfiguration
                {
                    SquidName = "SpaceSquid",
                    StartPoint = ScreenHelpers.BottomRightDownSpawnPoint,
                    Rotation = 0,
                    SpawnInterval = 1.5f,
                    TargetSpeed = 1.5f,
                    Range = 7.5f,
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
