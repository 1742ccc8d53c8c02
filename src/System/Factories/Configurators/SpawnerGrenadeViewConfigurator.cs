/*
 * Sets up a grenade that spawns projectiles: builds its firing pattern from a subweapon, aims it
 * at the player when it has a LookAtBehaviour, and links its ProjectileView to the weapon.
 */
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Factories.Weapons.Patterns;
using Assets.Scripts.System.Modules.Weapons;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators {
    public class SpawnerGrenadeViewConfigurator : ProjectileConfiguratorBase<SpawnerGrenadeViewConfigOptions> {
        [Inject]
        public ProjectilePatternFactory ProjectilePatternFactory { get; set; }
        [Inject]
        public WeaponController WeaponController { get; set; }

        /// <summary>
        /// Replaces the base Configure entirely, so these grenades get no scaling and no PlayerView
        /// assignment.
        /// </summary>
        protected override void Configure(GameObject o, GameObjectCreatorParams param, SpawnerGrenadeViewConfigOptions config) {
            var projectileModule = o.GetComponent<PointProjectileSourceWeaponsModuleView>();
            // A non-empty SubweaponName wins and gets a fresh weapon from WeaponController, while
            // a null or empty name falls back to the Subweapon object on the projectile.
            var subweapon = !string.IsNullOrEmpty(config.Weapon.Projectile.SubweaponName) ? WeaponController.GetNewWeapon(config.Weapon.Projectile.SubweaponName) : config.Weapon.Projectile.Subweapon;
            projectileModule.ProjectilePattern = ProjectilePatternFactory.Get(subweapon, config.SpawnerPattern, config.ProjectilesCount);
            projectileModule.SetParameters(config.Weapon.Projectile);

            var lookAtBehaviour = o.GetComponent<LookAtBehaviour>();
            // Needs both the behaviour and a live Player, otherwise the target stays unchanged.
            if (lookAtBehaviour != null) {
                if (config.Player) {
                    lookAtBehaviour.Target = config.Player.transform;
                }
            }

            var projectileView = o.GetComponent<ProjectileView>();
            if (projectileView != null) {
                projectileView.Weapon = config.Weapon;
                projectileView.Information = config.Information;
            }
        }
    }
}
