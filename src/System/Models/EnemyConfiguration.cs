/*
 * Describes how one enemy is built and placed: its model and sub-model, path, spawn area or point,
 * weapons, and optional behaviours for rotation, contact damage, attraction, turrets and spawning
 * other ships. Members marked JsonIgnore are left out of Json.NET serialization: the Path object,
 * the point, the quaternion and the perpendicular vector. PathType and RotationDegrees stay in.
 * The behaviour classes use nullable fields so that a value left out can be told apart from an
 * explicit zero or false.
 */
namespace Assets.Scripts.System.Models
{
    using Newtonsoft.Json;
    using Pathing;
    using Spacecraft;
    using UnityEngine;

    public class EnemyConfiguration
    {
        public EnemyConfiguration()
        {
        }

        public EnemyModel Model { get; set; }

        public EnemySubModel SubModel { get; set; }

        /// <summary>
        /// Only the path's PathType string is written to JSON; the Path object itself is excluded.
        /// </summary>
        [JsonIgnore]
        public Path Path { get; set; }

        public string PathType { get; set; }

        public SpawningAreas SpawningArea { get; set; }

        [JsonIgnore]
        public Vector3 Point { get; set; }

        [JsonIgnore]
        public Quaternion Quaternion { get; set; }

        [JsonIgnore]
        public Vector2 PerpendicularTo { get; set; }

        public float RotationDegrees { get; set; }

        public SpacecraftWeapon[] Weapons { get; set; }

        public RotationBehaviour Rotation { get; set; }
        public DamageOnContactBehaviour DamageOnContact { get; set; }
        public AttractionBehaviour Attraction { get; set; }
        public TurretBehaviour Turret { get; set; }
        public CarrierBehaviour Carrier { get; set; }
    }

    /// <summary>
    /// Used both for the enemy itself and for a turret's own rotation. Each nullable setting stays
    /// null when the data leaves it out.
    /// </summary>
    public class RotationBehaviour
    {
        public RotationBehaviour()
        {
        }

        public bool? LookAtPlayer { get; set; }
        public int? AngularSpeed { get; set; }
        public float? Torque { get; set; }
        public bool? IsLinear { get; set; }
        public AnglesList Angles { get; set; }
        public bool? PingPong { get; set; }
    }

    /// <summary>
    /// DamagePerSecond is not nullable, so it reads 0 when not given, while DamageAll stays null.
    /// </summary>
    public class DamageOnContactBehaviour
    {
        public DamageOnContactBehaviour()
        {
        }

        public float DamagePerSecond { get; set; }
        public bool? DamageAll { get; set; }
    }

    public class AttractionBehaviour
    {
        public AttractionBehaviour()
        {
        }

        public float? AttractionForce { get; set; }
        public float? AttractionRadius { get; set; }
        public bool? AlsoAffectEnemies { get; set; }
        public bool? OnlyAffectEnemies { get; set; }
    }

    public class TurretBehaviour
    {
        public TurretBehaviour()
        {
        }

        public TurretSpacecraftWeapon[] TurretWeapons { get; set; }
        public RotationBehaviour Rotation { get; set; }
        public Modules.Weapons.EnemyFiringConfiguration[] TurretFiringConfigurations { get; set; }
    }

    /// <summary>
    /// Settings for an enemy that spawns other spacecraft: which types, how many, at what
    /// intervals, and optionally on explosion too. It can also set the direction, rotation,
    /// animation and formation of the spawned ships.
    /// </summary>
    public class CarrierBehaviour
    {
        public CarrierBehaviour()
        {
        }

        public string[] SpacecraftTypes { get; set; }
        public int Count { get; set; }
        public float? SpawningInterval { get; set; }

        public bool? AlsoOnExplode { get; set; }

        /// <summary>
        /// Vector2Wrapper is a struct, so the nullable type is what lets a missing direction be
        /// told apart from (0, 0).
        /// </summary>
        public Vector2Wrapper? DirectionOfSpawn { get; set; }

        public float? RotationOfSpawn { get; set; }

        public float? SpawnIntervalBetweenSpacecrafts { get; set; }
        public float? AnimationDuration { get; set; }
        public Level.FormationFactories.FormationFactoryHelpersBase Formation { get; set; }
        public Level.FormationFactories.FormationAutoConfigOptions FormationAutoConfigOptions { get; set; }
        public Assets.Scripts.System.Level.LevelGenerationOptions GenOptions { get; set; }
    }

    /// <summary>
    /// Plain x and y fields form a serializable pair that converts implicitly to Unity's Vector2;
    /// for example {x: 1, y: 0} becomes Vector2(1, 0).
    /// </summary>
    public struct Vector2Wrapper
    {
        public float x;
        public float y;

        public static implicit operator Vector2(Vector2Wrapper d)
        {
            return new Vector2(d.x, d.y);
        }
    }
}
