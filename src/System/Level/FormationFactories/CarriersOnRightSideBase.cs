/*
 * Places carriers at static points on the right side, with positions taken from the inherited
 * helper and a fetched StaticCarrier as template. Each carrier has its health scaled and launches
 * KamikazeDrill spacecraft using the protected timing fields. Its body and spawn direction are
 * turned by the angle between its starting point and the positive x-axis, with the sign taken from
 * the point's y. Carriers starting exactly at y = 0 get their weapons switched to missile rockets.
 */
using System.Linq;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public abstract class CarriersOnRightSideBase : SpacecraftsOnRightSideBase
    {
        /// <summary>
        /// Defaults copied into every carrier; subclasses may reassign them before CreateFormation.
        /// </summary>
        protected int Count = 2;
        protected float SpawningInterval = 5f;
        protected float SpawnIntervalBetweenSpacecrafts = .5f;
        protected float HealthMultiplier = 2f;

        protected CarriersOnRightSideBase(int minLevel) : base(minLevel)
        {
            Configuration = new FormationConfiguration ();
            Configuration.EnemyFiringConfiguration = FormationConfiguration.LevelFourPointFiveFiringConfig;
        }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var carrier = GetEnemies(options, EnemyModel.Carrier, EnemySubModel.StaticCarrier).First();

            var enemies = GetStaticSpacecraftsOnTheRightSide(carrier, NumberOfSpacecrafts, MaxY);

            foreach (var enemy in enemies)
            {
                // MaxHealth and Health are scaled together, which keeps the health ratio
                // unchanged; the default of 2 doubles both.
                enemy.MaxHealth *= HealthMultiplier;
                enemy.Health *= HealthMultiplier;
                enemy.EnemyConfiguration.Carrier.Count = Count;
                enemy.EnemyConfiguration.Carrier.SpawningInterval = SpawningInterval;
                enemy.EnemyConfiguration.Carrier.SpawnIntervalBetweenSpacecrafts =
                    SpawnIntervalBetweenSpacecrafts;
                enemy.EnemyConfiguration.Carrier.SpacecraftTypes = new string[] {"KamikazeDrill"};

                var startingPoint = enemy.EnemyConfiguration.Path.StartingPoint;

                // Exact float comparison, so only a start at exactly y = 0 switches weapons; this
                // requires Weapons to be non-null.
                if (startingPoint.y == 0)
                {
                    foreach (var weapon in enemy.EnemyConfiguration.Weapons)
                    {
                        weapon.Type = WeaponType.Missile;
                        weapon.SubType = WeaponSubType.Rocket;
                    }
                }
                
                
                // Vector2.Angle is unsigned (0 to 180). For example, a start at (3, 3) gives 45,
                // and so does (3, -3).
                var angle = Vector2.Angle(enemy.EnemyConfiguration.Path.StartingPoint, Vector2.right);

              
                // The y sign restores the direction, so carriers below the axis turn by -angle and
                // mirror those above. A start at y = 0 takes the else branch.
                if (enemy.EnemyConfiguration.Path.StartingPoint.y > 0)
                {
                    enemy.EnemyConfiguration.RotationDegrees = angle;
                    enemy.EnemyConfiguration.Carrier.RotationOfSpawn = angle;
                    var direction = QuaternionHelpers.AngleAxis2D(angle) * Vector2.up;
                    enemy.EnemyConfiguration.Carrier.DirectionOfSpawn = new Vector2Wrapper()
                    {
                        x = direction.x,
                        y = direction.y
                    };
                }
                else
                {
                    enemy.EnemyConfiguration.RotationDegrees = -angle;
                    // RotationOfSpawn matches the body rotation of -angle.
                    enemy.EnemyConfiguration.Carrier.RotationOfSpawn = -angle;

                    var direction = QuaternionHelpers.AngleAxis2D(-angle) * Vector2.up;
                    enemy.EnemyConfiguration.Carrier.DirectionOfSpawn = new Vector2Wrapper()
                    {
                        x = direction.x,
                        y = direction.y
                    };
                }


            }

            return new SpawnAllAtOnceFormationSpawner(enemies);
        }
    }
}
