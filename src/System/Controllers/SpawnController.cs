/*
 * Builds the level's spacecraft, enemy, boss, projectile and effect objects and registers
 * spacecraft views with a shared mapper. The constructor creates two scene-graph roots,
 * "Spacecrafts" with child groups for enemies, bosses and debris, and "Cache" with a child
 * "Cache2"; after injection both roots are attached under the injected context view. Every spawn
 * method fills a GameObjectCreatorParams with a config-options object, name, parent, pose, tag and
 * layer, and hands it to the injected GameObjectController. Spacecraft-spawning methods then
 * record the view/model pair in SpacecraftMapper. SpawnPlayer stores the player view there, and
 * most enemy, boss and projectile options read it back as PlayerView, so the player is normally
 * spawned first.
 */
namespace Assets.Scripts.System.Controllers
{
    using Assets.Scripts.IOToolkit.Contexts;
    using Assets.Scripts.System.Factories;
    using Assets.Scripts.System.Factories.Configurators.Model;
    using Assets.Scripts.System.Models;
    using Assets.Scripts.System.Models.Bosses;
    using Assets.Scripts.System.Models.Spacecraft;
    using Assets.Scripts.System.Models.Weapons;
    using Assets.Scripts.System.Modules.Navigation;
    using Assets.Scripts.System.Modules.Weapons;
    using Assets.Scripts.System.Slam;
    using Assets.Scripts.Scenes.Components.Elements;
    using Assets.Scripts.Scenes.Levels.Models;
    using Assets.Scripts.Scenes.Levels.Models.Bosses.Babushkas;
    using Assets.Scripts.Scenes.Levels.Ui;
    using Assets.Scripts.Scenes.Levels.Views;
    using Assets.Scripts.Scenes.Levels.Views.Bosses;
    using Assets.Scripts.Scenes.Levels.Views.FX;
    using Assets.Scripts.Scenes.Levels.Views.Weapons;
    using Assets.Scripts.Unity.Helpers;
    using global::System;
    using global::System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Holds no per-spawn state beyond the fixed grouping objects and the HUD canvas found at
    /// construction; each call creates a new object and any bookkeeping lives in SpacecraftMapper.
    /// </summary>
    public class SpawnController
    {
        /// <summary>
        /// Created in field initializers, so these grouping objects exist as soon as the controller
        /// is constructed, before injection has happened; the constructor and AddGlobalParent then
        /// wire them into one hierarchy.
        /// </summary>
        private readonly GameObject _spacecraftsGameObject = new GameObject("Spacecrafts");
        private readonly GameObject _spacecraftsEnemiesGameObject = new GameObject("Enemies");
        private readonly GameObject _bossGameObject = new GameObject("Bosses");
        private readonly GameObject _debrisGameObject = new GameObject("Debris");
        private readonly GameObject _cacheGameObject = new GameObject("Cache");
        private readonly GameObject _cache2GameObject = new GameObject("Cache2");
        /// <summary>
        /// Looked up once at construction and reused as the canvas for both kinds of health bar;
        /// GameObject.Find only finds active objects, so the HUD must already be active when the
        /// controller is created.
        /// </summary>
        private readonly GameObject _hudCanvas;

        /// <summary>
        /// Initializes a new instance of the <see cref="SpawnController" /> class.
        /// </summary>
        public SpawnController()
        {
            // Nests enemies, bosses and debris under the spacecraft root, and Cache2 under Cache,
            // so the pooling path in SpawnWeapon can reach Cache by going up one level from
            // Cache2.
            _spacecraftsEnemiesGameObject.AddParent(_spacecraftsGameObject);
            _bossGameObject.AddParent(_spacecraftsGameObject);
            _debrisGameObject.AddParent(_spacecraftsGameObject);
            _cache2GameObject.AddParent(_cacheGameObject);

            // Stays null if no active object named "HUD" exists, and the health-bar methods pass
            // it through unchanged.
            _hudCanvas = GameObject.Find("HUD");
        }

        /// <summary>
        /// Gets or sets the game object controller.
        /// </summary>
        /// <value>
        /// The game object controller.
        /// </value>
        [Inject]
        public GameObjectController GameObjectController { get; set; }

        /// <summary>
        /// Shared registry of spawned views and their models; SpawnPlayer writes its Player
        /// property and the other spawn methods read it as PlayerView.
        /// </summary>
        [Inject]
        public SpacecraftMapper SpacecraftMapper { get; set; }

        /// <summary>
        /// Gets or sets the parent context view.
        /// </summary>
        /// <value>
        /// The parent context view.
        /// </value>
        [Inject]
        public ContextViewBase ParentContextView { get; set; }

        /// <summary>
        /// Adds the global parent.
        /// </summary>
        [PostConstruct]
        public void AddGlobalParent()
        {
            // Runs after injection, because ParentContextView is not available in the constructor;
            // both roots then sit under the context view instead of at scene top level.
            _spacecraftsGameObject.AddParent(ParentContextView.gameObject);
            _cacheGameObject.AddParent(ParentContextView.gameObject);
        }

        /// <summary>
        /// Spawns the player.
        /// </summary>
        /// <param name="spacecraft">The spacecraft.</param>
        /// <returns></returns>
        public SpacecraftView SpawnPlayer(Spacecraft spacecraft)
        {
            // The player starts at (-6, 0.3) rotated -90 degrees about z, tagged and layered
            // "Player", directly under the spacecraft root.
            var gameObject = GameObjectController.Instantiate<SpacecraftView>(new GameObjectCreatorParams
            {
                Param = new PlayerSpacecraftViewConfigOptions
                {
                    Spacecraft = spacecraft
                },
                Name = spacecraft.Name,
                Parent = _spacecraftsGameObject,
                Position = new Vector2(-6.0f, 0.3f),
                Rotation = Quaternion.Euler(0.0f, 0.0f, -90.0f),
                Tag = "Player",
                Layer = "Player"
            });

            // Must be set before enemies spawn, because SpawnEnemy and the boss methods read
            // SpacecraftMapper.Player when building their options.
            SpacecraftMapper.Player = gameObject;
            SpacecraftMapper.Add(gameObject, spacecraft);

            // The dashing effect is parented to the player object, so it takes over the player's
            // position, tag and layer.
            SpawnDashingFx(gameObject.gameObject);
            return gameObject;
        }

        /// <summary>
        /// Spawns the enemy.
        /// </summary>
        /// <param name="spacecraft">The spacecraft.</param>
        /// <returns></returns>
        public SpacecraftView SpawnEnemy(Spacecraft spacecraft)
        {
            // Pose comes from the enemy configuration: it starts at the path's starting point, and
            // z rotation is 90 plus the configured degrees, so RotationDegrees 30 gives 120
            // degrees.
            var gameObject = GameObjectController.Instantiate<SpacecraftView>(new GameObjectCreatorParams
            {
                Param = new EnemySpacecraftViewConfigOptions
                {
                    Spacecraft = spacecraft,
                    PlayerView = SpacecraftMapper.Player
                },
                Name = spacecraft.Name,
                Parent = _spacecraftsEnemiesGameObject,
                Position = spacecraft.EnemyConfiguration.Path.StartingPoint,
                Rotation = Quaternion.Euler(0.0f, 0.0f, 90.0f + spacecraft.EnemyConfiguration.RotationDegrees),
                Tag = "Enemy",
                Layer = "Enemies"
            });

            // Unlike SpawnPlayer, this does not touch SpacecraftMapper.Player; it only registers
            // the pair.
            SpacecraftMapper.Add(gameObject, spacecraft);

            return gameObject;
        }

        /// <summary>
        /// Spawns the debris.
        /// </summary>
        public void SpawnDebris()
        {
            // Debris always enters at x = 14 with a random y drawn by UnityEngine.Random.Range
            // between -5 and 5 inclusive, and its view is not registered with the mapper.
            GameObjectController.InstantiateObject<DebrisView>(new GameObjectCreatorParams
            {
                Name = "Asteroid",
                Parent = _debrisGameObject,
                Position = new Vector3(x: 14.0f, y: UnityEngine.Random.Range(-5.0f, 5.0f)),
                Rotation = Quaternion.identity,
                Tag = "Debris",
                Layer = "Enemies"
            });
        }

        /// <summary>
        /// Spawns the point effector fx.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="attractionForce">The attraction force.</param>
        /// <param name="radius">The radius.</param>
        /// <returns></returns>
        public GameObject SpawnPointEffectorFx(GameObject parent, float? attractionForce, float radius)
        {
            // A null force compares as false, so null and any non-negative force both produce
            // Attracting; only a negative force gives Repelling.
            var fxDirection = attractionForce < 0.0f ? PointEffectorFxViewConfigOptions.PointEffectorFxMode.Repelling : PointEffectorFxViewConfigOptions.PointEffectorFxMode.Attracting;

            // Tag and layer are copied from the parent so the effect behaves like part of it;
            // LayerToName turns the parent's layer index into the name that the params expect.
            GameObject gameObject = GameObjectController.Instantiate<PointEffectorFxView>(new GameObjectCreatorParams
            {
                Param = new PointEffectorFxViewConfigOptions
                {
                    FxDirection = fxDirection,
                    Radius = radius
                },
                Name = "Point Effector FX",
                Parent = parent,
                Position = parent.transform.position,
                Rotation = Quaternion.identity,
                Tag = parent.transform.tag,
                Layer = LayerMask.LayerToName(parent.transform.gameObject.layer)
            }).gameObject;

            return gameObject;
        }

        /// <summary>
        /// Spawns the dashing fx.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns></returns>
        public GameObject SpawnDashingFx(GameObject parent)
        {
            // Built the same way as the point-effector effect, with an empty options object: a
            // child of the parent at the parent's position, sharing its tag and layer.
            GameObject gameObject = GameObjectController.Instantiate<DashingFxView>(new GameObjectCreatorParams
            {
                Param = new DashingFxViewConfigOptions(),
                Name = "Dashing Fx",
                Parent = parent,
                Position = parent.transform.position,
                Rotation = Quaternion.identity,
                Tag = parent.transform.tag,
                Layer = LayerMask.LayerToName(parent.transform.gameObject.layer)
            }).gameObject;

            return gameObject;
        }

        /// <summary>
        /// Spawns the boss health bar.
        /// </summary>
        /// <param name="position">The position.</param>
        /// <param name="bosses">The bosses.</param>
        public void SpawnBossHealthBar(Vector3 position, IEnumerable<Spacecraft> bosses)
        {
            // The object is created at the origin on the UI layer; the requested position, the
            // bosses and the HUD canvas travel in the options for the view itself to use.
            GameObjectController.Instantiate<BossHealthView>(new GameObjectCreatorParams
            {
                Position = Vector3.zero,
                Name = "BossHealth",
                Param = new BossHealthViewConfigOptions {
                    Bosses = bosses,
                    Position = position,
                    Canvas = _hudCanvas
                },
                Layer = "UI"
            });
        }

        /// <summary>
        /// Spawns the spacecraft factory health bar.
        /// </summary>
        /// <param name="position">The position.</param>
        /// <param name="spacecraftName">Name of the spacecraft.</param>
        /// <param name="neededKills">The needed kills.</param>
        /// <returns></returns>
        public SpacecraftFactoryHealthView SpawnSpacecraftFactoryHealthBar(Vector3 position, string spacecraftName, int neededKills)
        {
            // Same pattern as the boss bar, but the view is returned so the caller can keep it;
            // NeededKills is passed in unchanged.
            return GameObjectController.Instantiate<SpacecraftFactoryHealthView>(new GameObjectCreatorParams
            {
                Position = Vector3.zero,
                Name = "SpacecraftFactoryHealth",
                Param = new SpacecraftFactoryHealthViewConfigOptions
                {
                    SpacecraftName = spacecraftName,
                    Position = position,
                    Canvas = _hudCanvas,
                    NeededKills = neededKills
                },
                Layer = "UI"
            });
        }

        /// <summary>
        /// Spawns the drone.
        /// </summary>
        /// <param name="drone">The drone.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="angle">The angle.</param>
        /// <param name="droneFiringConfiguration">The drone firing configuration.</param>
        /// <param name="projectileMultiplier">The projectile multiplier.</param>
        /// <param name="projectileRadialFactor"></param>
        /// <param name="healingMultiplier">The healing multiplier.</param>
        /// <param name="distance">The distance.</param>
        /// <returns></returns>
        public SpacecraftView SpawnDrone(Spacecraft drone, GameObject parent, float angle, DroneFiringConfiguration droneFiringConfiguration, int projectileMultiplier = 1, int projectileRadialFactor = 0, int healingMultiplier = 1, float distance = 1.0f)
        {
            // The drone becomes a sibling of the parent, under the parent's own parent, rather
            // than its child; parent must therefore have a transform parent or this line throws.
            var mainParent = parent.transform.parent.gameObject;

            // RelativePosition rotates the unit x vector by angle and scales it by distance, so
            // angle 90 and distance 2 give (0, 2, 0); the spawn Position is the parent's position
            // plus that rotated unit vector without the distance factor. The name joins tag and
            // drone name, so "Player" and "Drone" give "PlayerDrone".
            var gameObject = GameObjectController.Instantiate<SpacecraftView>(new GameObjectCreatorParams
            {
                Param = new DroneSpacecraftViewConfigOptions
                {
                    Spacecraft = drone,
                    AbsorbsProjectiles = false,
                    RelativePosition = Quaternion.Euler(0, 0, angle) * Vector3.right * distance,
                    Target = parent.transform,
                    DroneFiringConfiguration = droneFiringConfiguration,
                    HealingMultiplier = healingMultiplier
                },
                Name = parent.transform.tag + drone.Name,
                Parent = mainParent,
                Position = parent.transform.position + Quaternion.Euler(0f, 0f, angle) * Vector3.right,
                Rotation = parent.transform.rotation,
                Tag = parent.transform.tag,
                Layer = "Drones"
            }).gameObject;

            // The weapons module is optional on a drone; when it is missing the projectile
            // multiplier and radial factor are simply not applied.
            var moduleWeapons = gameObject.GetComponent<WeaponsModuleView>();

            if (moduleWeapons != null)
            {
                moduleWeapons.ProjectilesMultiplier = projectileMultiplier;
                moduleWeapons.RadialFactor = projectileRadialFactor;
            }

            // No null check here, so a drone prefab without a NavigationModule makes this line
            // throw a NullReferenceException.
            gameObject.GetComponent<NavigationModule>().Spacecraft = drone;

            // Returns the SpacecraftView found on the spawned object; this drone is not registered
            // in SpacecraftMapper.
            return gameObject.GetComponent<SpacecraftView>();
        }

        /// <summary>
        /// Spawns the shield.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="options">The options.</param>
        /// <returns></returns>
        public GameObject SpawnShield(SpacecraftView view, ShieldViewConfigOptions options)
        {
            // The shield is a child of the spacecraft view, matching its position, rotation and
            // tag, and is named after it, so a view named "Enemy1" gets "Enemy1 Shield".
            return GameObjectController.InstantiateObject<ShieldView>(new GameObjectCreatorParams
            {
                Param = options,
                Name = view.name + " Shield",
                Parent = view.gameObject,
                Position = view.gameObject.transform.position,
                Rotation = view.gameObject.transform.rotation,
                Tag = view.gameObject.tag,
                Layer = string.Empty
            }).gameObject;
        }

        /// <summary>
        /// Spawns the black hole.
        /// </summary>
        /// <param name="lifetime">The lifetime.</param>
        /// <param name="coreDamagePerSecond">The core damage per second.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="damageRadius">The damage radius.</param>
        /// <returns></returns>
        public GameObject SpawnBlackHole(float lifetime, float coreDamagePerSecond, GameObject parent = null,
            float damageRadius = 0.01f)
        {
            // The black hole sits at the origin with identity rotation and a fixed "Player" tag;
            // the same parent serves as both the scene parent and the options Target, and the
            // parent may be null.
            return GameObjectController.Instantiate<BlackHoleView>(new GameObjectCreatorParams
            {
                Param = new BlackHoleConfigOptions
                {
                    Lifetime = lifetime,
                    Target = parent,
                    CoreDamagePerSecond = coreDamagePerSecond,
                    DamageRadius = damageRadius
                },
                Tag = "Player",
                Name = "Black Hole",
                Position = Vector3.zero,
                Rotation = Quaternion.identity,
                Parent = parent
            }).gameObject;
        }

        /// <summary>
        /// Spawns the black hole grenade.
        /// </summary>
        /// <param name="lifetime">The lifetime.</param>
        /// <param name="coreDamagePerTick">The core damage per tick.</param>
        /// <param name="information">The information.</param>
        /// <returns></returns>
        public GameObject SpawnBlackHoleGrenade(SpacecraftView view, Weapon weapon, float lifetime, float coreDamagePerTick, ProjectileInformation information = null)
        {
            // The grenade becomes a sibling of the firing view and starts offset by (0.4, 0.4,
            // 0.4) from it; its layer is the view's tag plus "Projectiles", so a view tagged
            // "Player" yields "PlayerProjectiles".
            GameObject gameObject = GameObjectController.Instantiate<GrenadeView>(new GameObjectCreatorParams
            {
                Param = new GrenadeViewConfigOptions
                {
                    Weapon = weapon
                },
                Name = weapon.Projectile.Name,
                Parent = view.gameObject.transform.parent.gameObject,
                Position = view.gameObject.transform.position + Vector3.one * 0.4f,
                Rotation = view.gameObject.transform.rotation,
                Tag = view.gameObject.tag,
                Layer = view.gameObject.tag + "Projectiles"
            }).gameObject;

            // The grenade's collider is disabled so the carrier does not collide; GetComponent
            // returns null and this line throws if the prefab has no Collider2D.
            gameObject.GetComponent<Collider2D>().enabled = false;

            // Returns the black hole, not the grenade; the black hole is parented to the grenade
            // and takes it as its Target.
            return SpawnBlackHole(lifetime, coreDamagePerTick, gameObject);
        }

        /// <summary>
        /// Spawns the damage over time projectile.
        /// </summary>
        /// <param name="damagePerSecond">The damage per second.</param>
        /// <param name="parent">The parent.</param>
        /// <returns></returns>
        public GameObject SpawnDamageOverTimeProjectile(float damagePerSecond, GameObject parent, bool damageAll = false)
        {
            // By default the projectile inherits the parent's tag and uses the tag plus
            // "Projectiles" as its layer, so "Enemy" gives layer "EnemyProjectiles".
            var tag = parent.tag;
            var layer = parent.tag + "Projectiles";

            // damageAll swaps both tag and layer for fixed "DamageAll" names, taking the
            // projectile out of the parent's side-based tag and layer.
            if (damageAll)
            {
                tag = "DamageAll";
                layer = "DamageAllProjectiles";
            }

            // The damage area is a child placed at the parent's position, so it moves with the
            // parent.
            var res = GameObjectController.InstantiateObject<DamageOverTimeProjectileView>(new GameObjectCreatorParams
            {
                Param = new DamageOverTimeProjectileConfigOptions
                {
                    DamagePerSecond = damagePerSecond
                },
                Tag = tag,
                Name = "Damage Over Time",
                Position = parent.transform.position,
                Rotation = Quaternion.identity,
                Parent = parent,
                Layer = layer
            });

            return res;
        }

        /// <summary>
        /// Spawns the point effector.
        /// </summary>
        /// <param name="layerMask">The layer mask.</param>
        /// <param name="forceMagnitude">The force magnitude.</param>
        /// <param name="forceMode">The force mode.</param>
        /// <param name="radius">The radius.</param>
        /// <param name="parent">The parent.</param>
        /// <returns></returns>
        public GameObject SpawnPointEffector(string[] layerMask, float forceMagnitude, EffectorForceMode2D forceMode, float radius, GameObject parent)
        {
            // GetMask combines the named layers into one bit mask, so names at indices 8 and 9
            // give 256 + 512 = 768; tag and projectile layer come from the parent as in the
            // damage-over-time projectile.
            GameObject gameObject = GameObjectController.InstantiateObject<PointEffectorView>(new GameObjectCreatorParams
            {
                Param = new PointEffectorConfigOptions
                {
                    EffectLayers = LayerMask.GetMask(layerMask),
                    ForceMagnitude = forceMagnitude,
                    ForceMode = forceMode,
                    Radius = radius
                },
                Tag = parent.tag,
                Name = "Point Effector",
                Position = parent.transform.position,
                Rotation = Quaternion.identity,
                Parent = parent,
                Layer = parent.tag + "Projectiles"
            });

            return gameObject;
        }

        /// <summary>
        /// Spawns the weapon.
        /// </summary>
        /// <param name="weapon">The weapon.</param>
        /// <param name="position">The position.</param>
        /// <param name="rotation">The rotation.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="sourceTag">The source tag.</param>
        /// <param name="information">The information.</param>
        /// <param name="pool">if set to <c>true</c> [pool].</param>
        /// <returns></returns>
        /// <exception cref="System.Exception">Weapon not known</exception>
        public GameObject SpawnWeapon(Weapon weapon, Vector2 position, Quaternion rotation, GameObject parent,
            string sourceTag = null, ProjectileInformation information = null, bool pool = false)
        {
            // Pooling overrides whatever parent the caller passed; the sub-spawners that use the
            // parent's parent then attach to Cache, because Cache2 is its child.
            if (pool)
            {
                parent = _cache2GameObject;
            }

            // Dispatches on weapon.Type and passes every argument through unchanged; the pool flag
            // reaches each sub-spawner as PreInstantiate.
            switch (weapon.Type)
            {
                case WeaponType.Cannon:
                    return SpawnCannon(weapon, position, rotation, parent, sourceTag, information, pool);

                case WeaponType.Missile:
                    return SpawnMissile(weapon, position, rotation, parent, sourceTag, information, pool);

                case WeaponType.Grenade:
                    return SpawnGrenade(weapon, position, rotation, parent, sourceTag, information, pool);

                case WeaponType.SpawnerGrenade:
                    return SpawnSpawnerGrenade(weapon, position, rotation, parent, sourceTag, information, pool);

                case WeaponType.Laser:
                    return SpawnLaser(weapon, position, rotation, parent, sourceTag, information, pool);

                case WeaponType.Mine:
                    return SpawnMine(weapon, position, rotation, parent, sourceTag, information, pool);

                // Any WeaponType other than the six handled here throws instead of returning null.
                default:
                    throw new Exception("Weapon not known");
            }
        }

        /// <summary>
        /// Spawns the mine.
        /// </summary>
        /// <param name="weapon">The weapon.</param>
        /// <param name="position">The position.</param>
        /// <param name="rotation">The rotation.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="sourceTag">The source tag.</param>
        /// <param name="information">The information.</param>
        /// <param name="pool">if set to <c>true</c> [pool].</param>
        /// <returns></returns>
        public GameObject SpawnMine(Weapon weapon, Vector2 position, Quaternion rotation, GameObject parent, string sourceTag, ProjectileInformation information, bool pool)
        {
            // Mines, grenades and spawner grenades share the fixed "CollidingProjectiles" layer
            // whatever side fired them, while cannons, missiles and lasers use a layer built from
            // sourceTag.
            GameObject gameObject = GameObjectController.Instantiate<MineView>(new GameObjectCreatorParams
            {
                Param = new MineViewConfigOptions
                {
                    Weapon = weapon,
                    Information = information
                },
                Name = weapon.Projectile.Name,
                Parent = parent.transform.parent.gameObject,
                Position = position,
                Rotation = rotation,
                Tag = sourceTag,
                Layer = "CollidingProjectiles",
                PreInstantiate = pool
            }).gameObject;

            return gameObject;
        }

        /// <summary>
        /// Spawns the laser.
        /// </summary>
        /// <param name="weapon">The weapon.</param>
        /// <param name="position">The position.</param>
        /// <param name="rotation">The rotation.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="sourceTag">The source tag.</param>
        /// <param name="information">The information.</param>
        /// <param name="pool">if set to <c>true</c> [pool].</param>
        /// <returns></returns>
        public GameObject SpawnLaser(Weapon weapon, Vector2 position, Quaternion rotation, GameObject parent,
            string sourceTag, ProjectileInformation information, bool pool)
        {
            // Non-loose lasers stay children of the given parent and follow it; only Loose lasers
            // move up to the parent's parent like the other projectiles.
            var mainParent = parent;

            // With pool set, the parent here is Cache2, so a non-loose pooled laser lands under
            // Cache2 and a loose one under Cache.
            if (weapon.SubType == WeaponSubType.Loose)
            {
                mainParent = parent.transform.parent.gameObject;
            }

            // Layer is sourceTag plus "Projectiles"; when sourceTag keeps its null default from
            // SpawnWeapon, C# string concatenation gives just "Projectiles".
            var gameObject = GameObjectController.InstantiateObject<LaserProjectileView>(new GameObjectCreatorParams
            {
                Param = new LaserViewConfigOptions
                {
                    Weapon = weapon,
                    Information = information
                },
                Name = weapon.Projectile.Name,
                Parent = mainParent,
                Position = position,
                Rotation = rotation,
                Tag = sourceTag,
                Layer = sourceTag + "Projectiles",
                PreInstantiate = pool
            }).gameObject;

            return gameObject;
        }

        public GameObject SpawnSpawnerGrenade(Weapon weapon, Vector2 position, Quaternion rotation, GameObject parent,
            string sourceTag, ProjectileInformation information, bool pool)
        {

            // The projectile count and spawner pattern are copied from the weapon into the
            // options, and the current player view is passed in as Player.
            SpawnerGrenadeView gameObject = GameObjectController.Instantiate<SpawnerGrenadeView>(new GameObjectCreatorParams
            {
                Param = new SpawnerGrenadeViewConfigOptions
                {
                    Weapon = weapon,
                    ProjectilesCount = weapon.ProjectilesCount,
                    SpawnerPattern = weapon.SpawnerPattern,
                    Information = information,
                    Player = this.SpacecraftMapper.Player
                },
                Name = weapon.Projectile.Name,
                Parent = parent.transform.parent.gameObject,
                Position = position,
                Rotation = rotation,
                Tag = sourceTag,
                Layer = "CollidingProjectiles",
                PreInstantiate = pool
            });

            return null;
        }

        /// <summary>
        /// Spawns the grenade.
        /// </summary>
        /// <param name="weapon">The weapon.</param>
        /// <param name="position">The position.</param>
        /// <param name="rotation">The rotation.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="sourceTag">The source tag.</param>
        /// <param name="information">The information.</param>
        /// <param name="pool">if set to <c>true</c> [pool].</param>
        /// <returns></returns>
        public GameObject SpawnGrenade(Weapon weapon, Vector2 position, Quaternion rotation, GameObject parent,
            string sourceTag, ProjectileInformation information, bool pool)
        {
            // Placed under the parent's parent, a sibling of the firing object or under Cache when
            // pooled, so the grenade does not move with the shooter.
            var gameObject = GameObjectController.Instantiate<GrenadeView>(new GameObjectCreatorParams
            {
                Param = new GrenadeViewConfigOptions
                {
                    Weapon = weapon,
                    Information = information
                },
                Name = weapon.Projectile.Name,
                Parent = parent.transform.parent.gameObject,
                Position = position,
                Rotation = rotation,
                Tag = sourceTag,
                Layer = "CollidingProjectiles",
                PreInstantiate = pool
            }).gameObject;

            return gameObject;
        }

        /// <summary>
        /// Spawns the missile.
        /// </summary>
        /// <param name="weapon">The weapon.</param>
        /// <param name="position">The position.</param>
        /// <param name="rotation">The rotation.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="sourceTag">The source tag.</param>
        /// <param name="information">The information.</param>
        /// <param name="pool">if set to <c>true</c> [pool].</param>
        /// <returns></returns>
        public GameObject SpawnMissile(Weapon weapon, Vector2 position, Quaternion rotation, GameObject parent,
            string sourceTag, ProjectileInformation information, bool pool)
        {
            // The weapon's Radar is copied into its own options field as well as being reachable
            // through Weapon, and the missile is placed beside the shooter under the parent's
            // parent.
            var gameObject = GameObjectController.InstantiateObject<MissileView>(new GameObjectCreatorParams
            {
                Param = new MissileViewConfigOptions
                {
                    Weapon = weapon,
                    Radar = weapon.Radar,
                    Information = information
                },
                Name = weapon.Projectile.Name,
                Parent = parent.transform.parent.gameObject,
                Position = position,
                Rotation = rotation,
                Tag = sourceTag,
                Layer = sourceTag + "Projectiles",
                PreInstantiate = pool
            }).gameObject;

            return gameObject;
        }

        /// <summary>
        /// Spawns the cannon.
        /// </summary>
        /// <param name="weapon">The weapon.</param>
        /// <param name="position">The position.</param>
        /// <param name="rotation">The rotation.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="sourceTag">The source tag.</param>
        /// <param name="information">The information.</param>
        /// <param name="pool">if set to <c>true</c> [pool].</param>
        /// <returns></returns>
        public GameObject SpawnCannon(Weapon weapon, Vector2 position, Quaternion rotation, GameObject parent,
            string sourceTag, ProjectileInformation information, bool pool)
        {
            // Cannon shots also receive the player view, and like missiles use sourceTag plus
            // "Projectiles" as their layer.
            var gameObject = GameObjectController.Instantiate<CannonView>(new GameObjectCreatorParams
            {
                Param = new CannonViewConfigOptions
                {
                    Weapon = weapon,
                    Information = information,
                    PlayerView = this.SpacecraftMapper.Player
                },
                Name = weapon.Projectile.Name,
                Parent = parent.transform.parent.gameObject,
                Position = position,
                Rotation = rotation,
                Tag = sourceTag,
                Layer = sourceTag + "Projectiles",
                PreInstantiate = pool
            }).gameObject;

            return gameObject;
        }

        public SpaceWinnerPartView SpawnSpaceWinnerPart(SpaceWinnerPart part, SpaceWinner spaceWinner, SpaceWinnerPartView currentView, SpaceWinnerView winnerView)
        {
            // The old part view is removed from the mapper before its replacement is created, so
            // the model is never mapped to both views at once.
            SpacecraftMapper.Remove(currentView);
            // The new part takes the old view's position and rotation and is parented to the boss
            // view; it is named from PartType.ToString(), so no spacecraft name is needed.
            var gameObject = GameObjectController.Instantiate<SpaceWinnerPartView>(new GameObjectCreatorParams
            {
                Param = new SpaceWinnerViewConfigOptions
                {
                    Spacecraft = part,
                    PlayerView = this.SpacecraftMapper.Player,
                    NewPart = part,
                    OldView = currentView,
                    WinnerView = winnerView
                },
                Parent = winnerView.gameObject,
                Position = currentView.transform.position,
                Rotation = currentView.transform.rotation,
                Tag = "Enemy",
                Layer = "Enemies",
                Name = part.PartType.ToString()
            });

            // This method, together with the boss, Babushka, Gilgamesh and Homunculus spawns, logs
            // through Log.Instance; the player, plain enemies and Bally are not logged here.
            Log.Instance.SpacecraftSpawn(part);

            // Registered only after instantiation, since the mapper needs the created view.
            SpacecraftMapper.Add(gameObject, part);

            return gameObject;
        }

        public void SpawnSpaceWinner(SpaceWinner boss, Vector2 startPosition)
        {
            // The boss starts at the supplied position with a fixed 90-degree z rotation, ignoring
            // any enemy configuration rotation.
            var gameObject = GameObjectController.Instantiate<SpaceWinnerView>(new GameObjectCreatorParams
            {
                Param = new SpaceWinnerViewConfigOptions
                {
                    Spacecraft = boss,
                    PlayerView = this.SpacecraftMapper.Player
                },
                Name = boss.Name,
                Parent = _spacecraftsEnemiesGameObject,
                Position = startPosition,
                Rotation = Quaternion.Euler(0.0f, 0.0f, 90.0f),
                Tag = "Enemy",
                Layer = "Enemies"
            });

            Log.Instance.SpacecraftSpawn(boss);

            // WinnerParts is read from the created view, so the parts already exist once
            // Instantiate returns; each is registered and logged with its own spacecraft model.
            foreach (var part in gameObject.WinnerParts)
            {
                this.SpacecraftMapper.Add(part, part.Spacecraft);
                Log.Instance.SpacecraftSpawn(part.Spacecraft);
            }

            // The boss body is registered last, after all its parts.
            SpacecraftMapper.Add(gameObject, boss);
        }

        /// <summary>
        /// Spawns the babuhska.
        /// </summary>
        /// <param name="babushka">The babushka.</param>
        /// <returns></returns>
        public BabushkaView SpawnBabuhska(Babushka babushka)
        {
            // The same Babushka model fills both Spacecraft and Babushka; pose follows the enemy
            // configuration, as in SpawnEnemy, with 90 plus RotationDegrees.
            var gameObject = GameObjectController.Instantiate<BabushkaView>(new GameObjectCreatorParams
            {
                Param = new BabushkaViewConfigOptions
                {
                    Spacecraft = babushka,
                    Babushka = babushka,
                    PlayerView = this.SpacecraftMapper.Player
                },
                Name = babushka.Name,
                Parent = _spacecraftsEnemiesGameObject,
                Position = babushka.EnemyConfiguration.Path.StartingPoint,
                Rotation = Quaternion.Euler(0.0f, 0.0f, 90.0f + babushka.EnemyConfiguration.RotationDegrees),
                Tag = "Enemy",
                Layer = "Enemies"
            });

            // Logged before being registered in the mapper.
            Log.Instance.SpacecraftSpawn(babushka);

            this.SpacecraftMapper.Add(gameObject, babushka);

            return gameObject;
        }

        /// <summary>
        /// Spawns the gilgamesh.
        /// </summary>
        /// <param name="gilgamesh">The gilgamesh.</param>
        public void SpawnGilgamesh(Gilgamesh gilgamesh)
        {
            // Starts at the configured path's starting point but, unlike SpawnEnemy, always uses a
            // fixed 90-degree z rotation.
            var gameObject = GameObjectController.Instantiate<GilgameshView>(new GameObjectCreatorParams
            {
                Param = new GilgameshViewConfigOptions
                {
                    Gilgamesh = gilgamesh,
                    Spacecraft = gilgamesh,
                    PlayerView = this.SpacecraftMapper.Player
                },
                Name = gilgamesh.Name,
                Parent = _spacecraftsEnemiesGameObject,
                Position = gilgamesh.EnemyConfiguration.Path.StartingPoint,
                Rotation = Quaternion.Euler(0.0f, 0.0f, 90.0f),
                Tag = "Enemy",
                Layer = "Enemies"
            });

            Log.Instance.SpacecraftSpawn(gilgamesh);
            this.SpacecraftMapper.Add(gameObject, gilgamesh);
        }

        /// <summary>
        /// Spawns the homunculus.
        /// </summary>
        /// <param name="homunculus">The homunculus.</param>
        public void SpawnHomunculus(Homunculus homunculus)
        {
            // Uses a fixed start at (10, 10) rather than any enemy configuration path.
            var gameObject = GameObjectController.Instantiate<HomunculusView>(new GameObjectCreatorParams
            {
                Param = new HomunculusViewConfigOptions
                {
                    Spacecraft = homunculus,
                    PlayerView = this.SpacecraftMapper.Player
                },
                Name = homunculus.Name,
                Parent = _spacecraftsEnemiesGameObject,
                Position = new Vector3(10.0f, 10.0f),
                Rotation = Quaternion.Euler(0.0f, 0.0f, 90.0f),
                Tag = "Enemy",
                Layer = "Enemies"
            });

            Log.Instance.SpacecraftSpawn(homunculus);
            this.SpacecraftMapper.Add(gameObject, homunculus);
        }

        /// <summary>
        /// Spawns the homunculus part.
        /// </summary>
        /// <param name="homunculusMain">The homunculus main.</param>
        /// <param name="homunculus">The homunculus.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="position">The position.</param>
        /// <param name="rotation">The rotation.</param>
        /// <returns></returns>
        public GameObject SpawnHomunculusPart(Homunculus homunculusMain, HomunculusPart homunculus,
            GameObject parent, Vector3 position, Quaternion rotation)
        {
            // Each part's options carry the main Homunculus as Spacecraft and the part separately,
            // while the mapper entry and the name belong to the part.
            var gameObject = GameObjectController.Instantiate<HomunculusPartView>(new GameObjectCreatorParams
            {
                Param = new HomunculusViewConfigOptions
                {
                    Spacecraft = homunculusMain,
                    HomunculusPart = homunculus,
                    PlayerView = this.SpacecraftMapper.Player
                },
                Name = homunculus.Name,
                Parent = parent,
                Position = position,
                Rotation = rotation,
                Tag = "Enemy",
                Layer = "Enemies"
            });

            Log.Instance.SpacecraftSpawn(homunculus);
            this.SpacecraftMapper.Add(gameObject, homunculus);

            return gameObject.gameObject;
        }

        /// <summary>
        /// Spawns the homunculus arm.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="isAttackingArm">if set to <c>true</c> [is attacking arm].</param>
        /// <param name="position">The position.</param>
        /// <param name="angleEuler">The angle euler.</param>
        /// <param name="wigglingEffectTime">The wiggling effect time.</param>
        /// <param name="lifetime">The lifetime.</param>
        /// <returns></returns>
        public HomunculusArmView SpawnHomunculusArm(GameObject parent,
            bool isAttackingArm, Vector3 position, float angleEuler, float wigglingEffectTime, float lifetime)
        {
            // The arm is named from the parent's tag plus "Arm" and copies that tag, but always
            // uses the "EnemyProjectiles" layer; the angle is applied as a z rotation.
            var gameObject = GameObjectController.Instantiate<HomunculusArmView>(new GameObjectCreatorParams
            {
                Param = new HomunculusArmConfigOptions
                {
                    IsAttacking = isAttackingArm,
                    PlayerView = this.SpacecraftMapper.Player,
                    WigglingEffectTime = wigglingEffectTime,
                    Lifetime = lifetime
                },
                Name = parent.tag + "Arm",
                Parent = parent,
                Position = position,
                Rotation = Quaternion.Euler(0.0f, 0.0f, angleEuler),
                Tag = parent.tag,
                Layer = "EnemyProjectiles",
            });

            return gameObject;
        }

        /// <summary>
        /// Spawns the bally.
        /// </summary>
        /// <param name="bally">The bally.</param>
        public void SpawnBally(Bally bally)
        {
            // Takes its start from the configured path with a fixed 90-degree z rotation, like
            // Gilgamesh.
            var gameObject = GameObjectController.Instantiate<BallyView>(new GameObjectCreatorParams
            {
                Param = new BallyViewConfigOptions
                {
                    Spacecraft = bally,
                    PlayerView = this.SpacecraftMapper.Player
                },
                Name = bally.Name,
                Parent = _spacecraftsEnemiesGameObject,
                Position = bally.EnemyConfiguration.Path.StartingPoint,
                Rotation = Quaternion.Euler(0.0f, 0.0f, 90.0f),
                Tag = "Enemy",
                Layer = "Enemies"
            });

            // Registered without a log call, unlike the other boss spawns.
            this.SpacecraftMapper.Add(gameObject, bally);
        }
    }
}
