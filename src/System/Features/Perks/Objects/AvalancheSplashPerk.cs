/*
 * Makes projectile hits on enemies spawn a ring of splash projectiles that can chain through
 * further generations. Each accepted hit reads the splash count carried by the projectile. It then
 * builds a radial three-shot cannon weapon from the player's Ram and turns it into a pattern.
 * Finally, it hands a decremented projectile record to a splash module on the event's spacecraft
 * object. A SplashCount of 0 marks a first hit, and -1 marks a finished chain.
 */
using Assets.Scripts.System.Factories.Weapons.Patterns;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Features.Perks.OneTime;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class AvalancheSplashPerk : ProjectileHitOneTimePerk<SpacecraftFeatureConfig>
    {

        public AvalancheSplashPerk()
            : base(new PerkAvailabilityConfiguration { Level = 25 })
        {
            Rarity = FeatureRarity.Rare;
        }

        #region Injected dependencies
        [Inject]
        public ProjectilePatternFactory ProjectilePatternFactory { get; set; }

        [Inject]
        public WeaponController WeaponController { set; get; }

        private Weapon _weapon = new Weapon();
        /// <summary>
        /// Number of projectiles per splash ring; it is copied into the weapon on every hit.
        /// </summary>
        int _projectileCountMultiplier = 3;
        #endregion

        protected override void OnEnemyHitByProjectile(object sender, ProjectileCollisionEventArgs e)
        {
            if (!EnoughTimeHasPassed(e))
            {
                return;
            }

            // A hit without a projectile view, or with no information on it, is treated as a first
            // hit.
            var info = new ProjectileInformation { SplashCount = 0 };
            if (e.ProjectileView != null)
            {
                info = e.ProjectileView.Information ?? info;
            }
            if (info.SplashCount == 0)
            {
                // A fresh chain gets one splash generation per active copy, e.g. ActiveCount 2
                // gives SplashCount 2.
                info.SplashCount = ActiveCount;
            }
            if (info.SplashCount == -1)
            {
                return; //stop
            }
            CreateWeapon(Config.Spacecraft);
            var pattern = ProjectilePatternFactory.Get(_weapon, _weapon.SpawnerPattern, _weapon.ProjectilesCount);

            var projectileInfo = ProjectileInformation.CreateCopy(info);
            // The next generation carries one fewer splash. Reaching 0 is rewritten to -1, because
            // 0 would restart the chain at ActiveCount. Example: 2 becomes 1 and splashes once
            // more, while 1 becomes -1 and stops.
            projectileInfo.SplashCount -= 1;
            if (projectileInfo.SplashCount == 0)
            {
                projectileInfo.SplashCount = -1; //stop
            }
            projectileInfo.CreatedBy = e.SpacecraftView;
            var view = e.SpacecraftView.gameObject.GetOrAddComponent<SplashPerkWeaponsModuleView>();
            view.SetParameters(pattern, Config.GameObject.tag, projectileInfo);
        }

        private void CreateWeapon(Spacecraft mySpacecraft)
        {
            // The weapon is rebuilt on every hit from the weakest cannon for the player's Ram,
            // then forced to the radial pattern and three projectiles.
            _weapon = WeaponController.GetWorstWeapon(WeaponType.Cannon,
                    mySpacecraft.Ram, WeaponSubType.None, false);
            _weapon.SpawnerPattern = "Radial";
            _weapon.ProjectilesCount = _projectileCountMultiplier;
        }
    }
}
