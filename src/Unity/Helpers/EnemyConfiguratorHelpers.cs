/*
 * Extension methods that attach enemy components to a spacecraft's GameObject and wire them from
 * the spacecraft model and the view config options. The follow and look-at helpers aim at the
 * player's transform. When no player view is set, they add nothing and return null. Turret setup
 * walks the object's direct children whose names begin with "turret". Each turret gets its own
 * loadout, slots and firing configuration, taken by position from the enemy's turret
 * configuration. CheckAndConfigure runs a behaviour configurator only when it can configure the
 * data, and HasConflicts counts how many of a rotation's three modes are set.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Behaviours.Pathing;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Factories;
using Assets.Scripts.System.Factories.Configurators;
using Assets.Scripts.System.Factories.Configurators.Enemies;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Modules.Navigation;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Pathing;
using UnityEngine;

namespace Assets.Scripts.Unity.Helpers
{
    public static class EnemyConfiguratorHelpers
    {
        /// <summary>
        /// Returns null without adding a component when no player view is set, so callers must
        /// null-check the result.
        /// </summary>
        public static FollowTargetNavigationModule AddFollowTargetNavigationModule(this GameObject o, EnemySpacecraftViewConfigOptions config)
        {
            if (config.PlayerView == null)
            {
                return null;
            }
            var followTargetNavigationModule = o.AddComponent<FollowTargetNavigationModule>();
            followTargetNavigationModule.Target = config.PlayerView.gameObject.transform;
            followTargetNavigationModule.Spacecraft = config.Spacecraft;

            return followTargetNavigationModule;
        }

        /// <summary>
        /// The same null rule as the follow module applies: nothing is added without a player view.
        /// </summary>
        public static LookAtBehaviour AddLookAtBehaviour(this GameObject o, EnemySpacecraftViewConfigOptions configOptions, int angularSpeed)
        {
            if (configOptions.PlayerView == null)
            {
                return null;
            }
            var lookAtBehaviour = o.AddComponent<LookAtBehaviour>();
            lookAtBehaviour.Target = configOptions.PlayerView.transform;
            lookAtBehaviour.AngularSpeed = angularSpeed;

            return lookAtBehaviour;
        }

        public static SweepingBehaviour AddSweepingBehaviour(this GameObject o, AnglesList anglesList, int angularSpeed, bool isPingPong)
        {
            var behaviour = o.AddComponent<SweepingBehaviour>();
            behaviour.AnglesList = anglesList;
            behaviour.AngularSpeed = angularSpeed;
            behaviour.IsPingPong = isPingPong;
            return behaviour;
        }

        public static void SetDefaultParameters(this GameObject o, GameObjectCreatorParams param)
        {
            o.tag = param.Tag;
            // NameToLayer returns -1 for a name with no defined layer, so param.Layer must name an
            // existing layer.
            o.layer = LayerMask.NameToLayer(param.Layer);
        }

        public static ControlledEnemyWeaponsModuleView AddEnemyWeaponsModuleView(this GameObject gameObject, Spacecraft spacecraft)
        {
            // The Vomiter sub-model gets the squid variant of the weapons view and every other
            // sub-model gets the base view. Both receive the same firing configuration, loadout
            // and slots from the spacecraft.
            var weaponsModuleView = spacecraft.EnemyConfiguration.SubModel != EnemySubModel.Vomiter ? gameObject.AddComponent<ControlledEnemyWeaponsModuleView>() : gameObject.AddComponent<SquidControlledEnemyWeaponsModuleView>();

            weaponsModuleView.Configuration = spacecraft.EnemyFiringConfiguration;
            weaponsModuleView.Loadout = spacecraft.Loadout;
            weaponsModuleView.Slots = spacecraft.Slots;
            return weaponsModuleView;
        }

        public static EnemyPathingNavigationModule AddEnemyNavigationModule(this GameObject gameObject, Path path, Spacecraft spacecraft)
        {
            var enemyNavigation = gameObject.AddComponent<EnemyPathingNavigationModule>();
            enemyNavigation.Path = path;
            enemyNavigation.Spacecraft = spacecraft;

            return enemyNavigation;
        }

        public static IEnumerable<GameObject> GetAndConfigureTurretWeapons(this GameObject o, EnemySpacecraftViewConfigOptions configOptions, WeaponController weaponController)
        {
            // Only direct children are scanned, in transform order, with a case-insensitive prefix
            // match. So "Turret1" and "turretLeft" qualify but a grandchild does not. The position
            // in this array is the index used for the turret configuration lists below.
            var turrets = o.transform.Cast<Transform>().Where(child => child.name.StartsWith("turret", global::System.StringComparison.OrdinalIgnoreCase)).Select(t => t.gameObject).ToArray();

            var enemyConfiguration = configOptions.Spacecraft.EnemyConfiguration;
            var spacecraft = configOptions.Spacecraft;

            for (var i = 0; i < turrets.Length; i++)
            {
                // TurretWeapons needs an entry for every turret found, since it is indexed by the
                // turret's position; for example, three turret children need at least three
                // entries.
                var enemyWeapons = enemyConfiguration.Turret.TurretWeapons[i];
                var turret = turrets[i];
                var weaponsModuleView = turret.AddComponent<IntermitentFiringTurretWeaponsModuleView>();

                var loadout = new Loadout();
                var slots = new Slots();

                // One weapon is created per Count and paired with Slots[weaponIndex], so Slots
                // needs at least Count entries. Every weapon of a turret is built from the same
                // name or type description.
                for (var weaponIndex = 0; weaponIndex < enemyWeapons.Count; weaponIndex++)
                {
                    Weapon weapon = null;

                    // A named weapon takes precedence; the type, sub-type and the spacecraft's Ram
                    // are used only when WeaponName is null or empty.
                    if (!string.IsNullOrEmpty(enemyWeapons.WeaponName))
                    {
                        weapon = weaponController.GetNewWeapon(enemyWeapons.WeaponName);
                    }
                    else
                    {
                        weapon = weaponController.GetReadyToFireWeapon(enemyWeapons.Type, spacecraft.Ram, enemyWeapons.SubType, false);
                    }

                    // Enemy missiles get an "E" suffix on the projectile name, so "Missile"
                    // becomes "MissileE"; other projectiles keep their names.
                    if (weapon.Projectile.Name.StartsWith("Missile"))
                    {
                        weapon.Projectile.Name += "E";
                    }
                    
                    loadout.Add(weapon);
                    slots.Add(enemyWeapons.Slots[weaponIndex]);
                }

                weaponsModuleView.Slots = slots;
                weaponsModuleView.Loadout = loadout;
                // Each turret gets its own new Spacecraft that carries only its firing
                // configuration. When TurretFiringConfigurations is present it is indexed like
                // TurretWeapons.
                weaponsModuleView.Spacecraft = new Spacecraft();

                if (spacecraft.EnemyConfiguration.Turret.TurretFiringConfigurations != null)
                {
                    weaponsModuleView.Spacecraft.EnemyFiringConfiguration = spacecraft.EnemyConfiguration.Turret.TurretFiringConfigurations[i];
                }
            }

            return turrets;
        }

        /// <summary>
        /// Configure still runs when conflicts are found, because a conflict only produces an error
        /// log. Nothing happens when CanConfigure returns false.
        /// </summary>
        public static void CheckAndConfigure<T>(this IEnemyBehaviourConfigurator<T> enemyBehaviour, T data, GameObject o, GameObjectCreatorParams param, EnemySpacecraftViewConfigOptions config) where T : class
        {
            if (enemyBehaviour.CanConfigure(data))
            {
                if (enemyBehaviour.HasConflicts(data))
                {
                    Debug.LogError("Check configs.");
                }
                enemyBehaviour.Configure(data, o, param, config);
            }
        }

        public static bool HasConflicts(this RotationBehaviour rotation)
        {
            var expression1 = rotation.LookAtPlayer == true;
            var expression2 = rotation.Angles != null;
            var expression3 = rotation.Torque != null;

            // An XOR of three booleans is true for an odd count of set flags, so the negation
            // reports a conflict when none or exactly two are set. For example, LookAtPlayer with
            // Angles gives true ^ true ^ false = false, which negates to true.
            var conflicted = !(expression1 ^ expression2 ^ expression3);

            if (conflicted)
            {
                Debug.Log("Conflicts detected: [LookAtPlayer] = " + expression1 + "    [Angles] = " + expression2 + "    [Torque] = " + expression3);
            }

            return conflicted;
        }
    }
}
