/*
 * Builds carriers that each carry a set of turrets, all spawned together with no delay. Each
 * dictionary key describes one carrier: its submodel, its path from spawn point to static point,
 * its rotation and its launch timing. The list under that key places the carrier's turrets by
 * offset relative to it. Each carrier is added to the enemy list immediately before its own
 * turrets. Subclasses supply Configuration, and can use GetStaticPoint to fix their static points
 * on the line x = 8.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;
using Newtonsoft.Json;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories
{
    /// <summary>
    /// Position is an offset from the carrier's spawn and static points. Rotation is applied
    /// negated, and Aiming chooses between tracking the player and a fixed angle list.
    /// </summary>
    public class TurretsRelativeConfiguration
    {
        public Vector2 Position { get; set; }
        public TurretName TurretName { get; set; }
        public float Rotation { get; set; }
        public bool Aiming { get; set; }
    }

    public class CarrierRelativeConfiguration
    {
        public EnemySubModel CarrierSubModel { get; set; }
        public Vector2 SpawnPoint { get; set; }
        public Vector2 StaticPoint { get; set; }
        public float Rotation { get; set; }
        public int SpawnCount { get; set; }
        public float SpawnIntervalBetweenSpacecrafts { get; set; }
        /// <summary>
        /// SpawnIntervalBetweenSpacecrafts and SpawnInterval are copied unchanged into the
        /// carrier's settings.
        /// </summary>
        public float SpawnInterval { get; set; }

    }

    public class CarrierProtectedByTurretFormationConfiguration : FormationConfiguration
    {
        /// <summary>
        /// Keys are plain class instances, so every separately created key is its own entry.
        /// </summary>
        public Dictionary <CarrierRelativeConfiguration, List<TurretsRelativeConfiguration>> CarrierWithTurrets
        {
            get; set;
        }
    }

    public abstract class CarrierProtectedByTurretsFormationBase : FormationFactoryBase<CarrierProtectedByTurretFormationConfiguration>
    {
        protected const float StaticX = 8f; 

        protected CarrierProtectedByTurretsFormationBase(int minLevel) : base(minLevel)
        {
           
        }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var enemies = new List<Models.Spacecraft.Spacecraft>();

            // Overwrites the shared Configuration's firing settings on every call.
            Configuration.EnemyFiringConfiguration = FormationConfiguration.LevelFourPointFiveFiringConfig;

            foreach (KeyValuePair<CarrierRelativeConfiguration, List<TurretsRelativeConfiguration>> keyValuePair in Configuration.CarrierWithTurrets)
            {
                var carrier = GetEnemies(options, EnemyModel.Carrier, keyValuePair.Key.CarrierSubModel, 1).First();

                carrier.EnemyConfiguration.Path = new LinearHorizontalToStaticPath(keyValuePair.Key.SpawnPoint, keyValuePair.Key.StaticPoint);
                carrier.EnemyConfiguration.Carrier.RotationOfSpawn = keyValuePair.Key.Rotation;
                // Removes the carrier's own weapons; it only launches spacecraft.
                carrier.EnemyConfiguration.Weapons = null;
                carrier.EnemyConfiguration.Carrier.Count = keyValuePair.Key.SpawnCount;
                carrier.EnemyConfiguration.Carrier.SpawnIntervalBetweenSpacecrafts =
                    keyValuePair.Key.SpawnIntervalBetweenSpacecrafts;
                carrier.EnemyConfiguration.Carrier.SpawningInterval =
                    keyValuePair.Key.SpawnInterval;

                carrier.EnemyConfiguration.RotationDegrees = keyValuePair.Key.Rotation;

                // Rotates Vector2.left by Rotation degrees about z and scales the result to length
                // 10. Rotation 0 gives (-10, 0); rotation 90 gives (0, -10).
                var carrierDirection = Quaternion.Euler(0, 0, keyValuePair.Key.Rotation) * Vector2.left;

                carrierDirection = carrierDirection * (8 + 2);

                carrier.EnemyConfiguration.Carrier.DirectionOfSpawn = new Vector2Wrapper
                {
                    x = carrierDirection.x,
                    y = carrierDirection.y
                };
                enemies.Add(carrier);

                foreach (var turretConfig in keyValuePair.Value)
                {
                    var turret = CreateNewSpacecraftsOf(turretConfig.TurretName.ToString(), 1).First();

                    var turretStaticPoint = keyValuePair.Key.StaticPoint + turretConfig.Position;
                    var turretSpawnPoint = keyValuePair.Key.SpawnPoint + turretConfig.Position;




                    turret.EnemyConfiguration.Path = new LinearHorizontalToStaticPath(turretSpawnPoint, turretStaticPoint);
                    turret.EnemyConfiguration.RotationDegrees = -turretConfig.Rotation;

                    // Aiming turrets drop the fixed angle list and look at the player; other
                    // turrets get the fixed angles -30 and 30.
                    if (turretConfig.Aiming)
                    {
                        turret.EnemyConfiguration.Turret.Rotation.Angles = null;
                        turret.EnemyConfiguration.Turret.Rotation.LookAtPlayer = true;
                    }
                    else
                    {
                        turret.EnemyConfiguration.Turret.Rotation.Angles = new AnglesList()
                        {
                            -30, 30
                        };
                        turret.EnemyConfiguration.Turret.Rotation.LookAtPlayer = false;
                    }

                    turret.Speed = carrier.Speed;
                    enemies.Add(turret);

                }
            }

            var formation = new SpawnAllAtOnceFormationSpawner(0, enemies.ToArray()) ;

            return formation;
        }

        /// <summary>
        /// Pins x to StaticX so subclasses only choose the height.
        /// </summary>
        protected Vector2 GetStaticPoint(float y)
        {
            return new Vector2(StaticX, y);
        }
    }
}
