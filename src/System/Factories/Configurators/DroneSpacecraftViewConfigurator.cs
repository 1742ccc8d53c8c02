/*
 * Sets up a newly created drone spacecraft object. It runs the base spacecraft configuration, then
 * adds a navigation module chosen by drone type and a RuntimeFeatureModule. Next it adds the parts
 * for that drone type: healing rays, copied player weapons and animator, drone weapons, a
 * half-size shield, or a homing weapon with its own radar. The navigation module returned by
 * AddDroneNavigationModule is kept and then adjusted for each type through FaceTarget, Target,
 * Radar and related fields. Last, the drone's Collider2D is removed unless the options say it
 * absorbs projectiles.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Modules;
using Assets.Scripts.System.Modules.Navigation;
using Assets.Scripts.System.Modules.Perk;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators
{
    public class DroneSpacecraftViewConfigurator : SpacecraftConfiguratorBase<DroneSpacecraftViewConfigOptions>
    {
        [Inject]
        public SpacecraftModuleFactory SpacecraftModuleFactory { get; set; }

        [Inject]
        public GameObjectController GameObjectController { get; set; }

        [Inject]
        public SpawnController SpawnController { get; set; }

        [Inject]
        public PlayerController PlayerController { get; set; }

        [Inject]
        public IInputManager Input { get; set; }

        /// <summary>
        /// Base configuration runs first, so everything added below sits on top of the common
        /// spacecraft setup.
        /// </summary>
        protected override void Configure(GameObject o, GameObjectCreatorParams param, DroneSpacecraftViewConfigOptions config)
        {
            base.Configure(o, param, config);

            // Copycat drones keep a fixed distance from the target and every other type circles
            // it; both module types satisfy the RotateAroundNavigationModule constraint, so one
            // variable can hold either.
            var navigation = config.Spacecraft.Type == SpacecraftType.CopycatDrone
                ? AddDroneNavigationModule<FixedDistanceFromTargetNavigationModule>(o, config)
                : AddDroneNavigationModule<RotateAroundNavigationModule>(o, config);
            
            o.AddComponent<RuntimeFeatureModule>();
            
            switch (config.Spacecraft.Type)
            {
                case SpacecraftType.HealingDrone:
                    SpawnHealingRay(o, config.Target, config.HealingMultiplier);
                    // Healing and homing drones set FaceTarget to 1 and flamethrower drones set it
                    // to -1; every other type keeps the module's own value.
                    navigation.FaceTarget = 1;
                    break;
                case SpacecraftType.CopycatDrone:
                    var weapons = o.AddComponent<PlayerWeaponsModuleView>();
                    weapons.Arsenal = config.Spacecraft.Arsenal;
                    // The copycat fires from the spacecraft's own Arsenal and is driven by the
                    // injected input manager.
                    weapons.Init(Input, null);
                    o.AddComponent<SpacecraftScaleBehaviour>().Spacecraft = config.Spacecraft;
                    // The target must carry an Animator, because its controller is copied onto the
                    // drone.
                    ConfigureCopycatObject(o, config.Target);
                    break;
                case SpacecraftType.AttackingDrone:
                case SpacecraftType.VomitDrone:
                    o.AddComponent<DroneWeaponsModuleView>().Configure(config.Spacecraft, config.DroneFiringConfiguration);
                    break;
                case SpacecraftType.FlamethrowerDrone:
                    o.AddComponent<DroneWeaponsModuleView>().Configure(config.Spacecraft, config.DroneFiringConfiguration);
                    navigation.FaceTarget = -1;
                    break;
                case SpacecraftType.ShieldDrone:
                    // The shield is spawned for the drone's SpacecraftView with default options
                    // and is scaled only after it is spawned.
                    GameObject shieldObject= SpawnController.SpawnShield(o.GetComponent<Scenes.Levels.Views.SpacecraftView>(), ShieldViewConfigOptions.Default);
                    shieldObject.transform.localScale *= 0.5f; //we want the shields to be smaller
                    break;
                case SpacecraftType.HomingDrone:
                    navigation.FaceTarget = 1;
                    var weaponModule = o.AddComponent<GenericWeaponsModuleView>();
                    // Both casts throw InvalidCastException if Slots or Loadout are not List
                    // instances at runtime.
                    weaponModule.Configure((List<Slot>)config.Spacecraft.Slots, (List<Weapon>)config.Spacecraft.Loadout, Quaternion.identity);
                    
                    // A 360-degree radar with no activation delay sees in every direction as soon
                    // as it exists.
                    var radarModel = new Radar
                    {
                        ActivationDelay = 0f,
                        Angle = 360,
                        Range = 20f // max possible range for rocket, set here
                    };
                    // The radar is a child of the drone at the drone's position and rotation; its
                    // layer name is the drone's tag plus "Projectiles", for example tag "Enemies"
                    // gives layer "EnemiesProjectiles".
                    var radarView = GameObjectController.Instantiate<Scenes.Levels.Views.Weapons.RadarView>(new GameObjectCreatorParams
                    {
                        Param = new RadarViewConfigOptions
                        {
                            Radar = radarModel
                        },
                        Name = "Radar",
                        Parent = o,
                        Position = o.transform.position,
                        Rotation = o.transform.rotation,
                        Tag = o.transform.tag,
                        Layer = o.transform.tag + "Projectiles"
                    });
                    // The view is set up with the same Radar instance that is handed to navigation
                    // below, so both read one shared model.
                    radarView.Setup(radarModel);

                    // The configured target is cleared; homing navigation is given the radar, its
                    // view and the weapons module instead.
                    navigation.Target = null;
                    navigation.Radar = radarModel;
                    navigation.RadarView = radarView;
                    navigation.MaxRotationDegrees = 90;
                    navigation.WeaponsModule = weaponModule;
                    break;
                default:
                    // Unhandled types only log this error; they still keep the navigation module,
                    // the feature module and the collider step below.
                    Debug.LogError("Did not implement yet the spacecraft-to-drone mechanic.");
                    break;
            }

            // This runs after the switch for every drone type, including unhandled ones.
            if (!config.AbsorbsProjectiles)
            {
                Object.Destroy(o.GetComponent<Collider2D>());
            }
        }
        
        /// <summary>
        /// Gives the copycat the target's animator controller, enables the animator and fires the
        /// "IsPlayer" trigger; both objects need an Animator, or this throws a
        /// NullReferenceException.
        /// </summary>
        private void ConfigureCopycatObject(GameObject o, Transform target)
        {
            RuntimeAnimatorController playerController = target.gameObject.GetComponent<Animator>().runtimeAnimatorController;
            Animator copyCatAnimator = o.GetComponent<Animator>();
            copyCatAnimator.runtimeAnimatorController = playerController;
            copyCatAnimator.enabled = true;
            copyCatAnimator.SetTrigger("IsPlayer");
        }
        
        /// <summary>
        /// Spawns one healing ray per multiplier step, spread evenly on a 0.1-unit circle around
        /// the drone; a multiplier of zero or less spawns nothing, and the loop never runs the
        /// division.
        /// </summary>
        private void SpawnHealingRay(GameObject drone, Transform target, int multiplier)
        {
            float rayLength = 0.1f;
            for (int i = 0; i < multiplier; i++)
            {
                // Each ray's angle is i times 360/multiplier; for multiplier 3 the rays sit at 0,
                // 120 and 240 degrees.
                Quaternion rotation = Quaternion.AngleAxis(i * (360f / multiplier), Vector3.forward);
                Vector3 direction = rotation * new Vector3(rayLength, 0, 0);

                // Each ray is a child of the drone and takes the drone's tag and layer name, while
                // its own options point it at the target transform.
                GameObjectController.Instantiate<Scenes.Levels.Views.FX.HealingRayView>(new GameObjectCreatorParams
                {
                    Param = new HealingRayViewConfigOptions
                    {
                        Parent = target
                    },
                    Name = "HealingRay",
                    Parent = drone,
                    Position = drone.transform.position + direction,
                    Rotation = Quaternion.identity,
                    Tag = drone.tag,
                    Layer = LayerMask.LayerToName(drone.layer),
                });
            }
        }
        
        /// <summary>
        /// Adds the navigation component of type T and copies the relative position and target from
        /// the options; callers change it further through the returned instance.
        /// </summary>
        private T AddDroneNavigationModule<T>(GameObject o, DroneSpacecraftViewConfigOptions config) where T : RotateAroundNavigationModule
        {
            T navigation = o.AddComponent<T>();
            navigation.RelativePosition = config.RelativePosition;
            navigation.Target = config.Target;
            return navigation;
        }
    }
}
