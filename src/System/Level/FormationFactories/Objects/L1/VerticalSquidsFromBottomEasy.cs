/*
 * Configures a vertical formation of eight SpaceSquid enemies starting at the bottom-right down
 * spawn point, spaced by SpawnInterval 2.7, with a 25-degree cone, range 15 and target speed 1.75.
 * It builds its own firing configuration rather than using a shared level one.
 */
using Assets.Scripts.Unity.Helpers;
using UnityEngine;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L1
{
    public class VerticalSquidsFromBottomEasy : SquidFormationBase
    {
        /// <summary>
        /// Unlike most factories here, this base takes the configuration first and the number 1
        /// second; HealthMultiplier 1 leaves health as built.
        /// </summary>
        public VerticalSquidsFromBottomEasy() : base(new SquidFormationConfiguration()
            {
                SquidName = "SpaceSquid",
                StartPoint = ScreenHelpers.BottomRightDownSpawnPoint,
                Rotation = 0,
                SpawnInterval = 2.7f,
                TargetSpeed = 1.75f,
                Range = 15,
                Quantity = 8,
                ConeAngle = 25f,
                IsVertical = true,
                EnemyFiringConfiguration = new EnemyFiringConfiguration()
                {
                    FireSingle = false,
                    InitialFireDelay = 0f,
                    FirePeriod = new Interval(3f, 1f)
                },
                HealthMultiplier = 1 
            }, 1)
        {
        }
    }
}
