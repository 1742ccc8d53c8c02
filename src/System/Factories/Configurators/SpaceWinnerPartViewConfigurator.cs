/*
 * Configures one SpaceWinner part: only Body parts get enemy spacecraft setup and a turret link,
 * and other parts get nothing beyond the default properties.
 */
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Slam;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators {
    public class SpaceWinnerPartViewConfigurator : SpacecraftConfiguratorBase<SpaceWinnerViewConfigOptions> {
        
        [Inject]
        public EnemySpacecraftViewConfigurator EnemySpacecraftViewConfigurator { get; set; }

        /// <summary>
        /// Overrides Configure without calling the base, so the SpacecraftView assignment and spawn
        /// logging in SpacecraftConfiguratorBase do not run here.
        /// </summary>
        protected override void Configure(GameObject o, GameObjectCreatorParams param, SpaceWinnerViewConfigOptions config) {
            
            if (config.NewPart.PartType == Scripts.System.Models.Bosses.SpaceWinnerPartType.Body) {
                EnemySpacecraftViewConfigurator.Configure(o, param);
                // The turret module is searched among the children and receives the part held in
                // NewPart.
                var turretWeaponModuleView = o.GetComponentInChildren<IntermitentFiringTurretWeaponsModuleView>();
                turretWeaponModuleView.Spacecraft = config.NewPart;
            }
        }
    }
}
