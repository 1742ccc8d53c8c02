/*
 * Finishes the boss view after the shared spacecraft setup. It links the boss model and its view
 * in both directions, passes the player view to the model, and adds navigation along the enemy
 * path. It then attaches two weapon module views, one for each list of weapon states. Both module
 * views start disabled and are stored on both the model and the view.
 */
using Assets.Scripts.Scenes.Levels.Views.Bosses;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators
{
    public class GilgameshViewConfigurator : SpacecraftConfiguratorBase<GilgameshViewConfigOptions>
    {
        protected override void Configure(GameObject o, GameObjectCreatorParams param,
            GilgameshViewConfigOptions config)
        {
            base.Configure(o, param, config);

            var configuration = config.Spacecraft.EnemyConfiguration;

            var view = o.GetComponent<GilgameshView>();
            view.Gilgamesh = config.Gilgamesh;
            view.Gilgamesh.GilgameshView = view;
            config.Gilgamesh.PlayerView = config.PlayerView;

            EnemyConfiguratorHelpers.AddEnemyNavigationModule(o, configuration.Path, config.Spacecraft);

            // Calling AddComponent twice puts two separate GilgameshWeaponsModuleView instances on
            // the same object. Each is initialized with a different state list and the same audio
            // service, which is taken from the view.
            var visibleWeapons = o.AddComponent<GilgameshWeaponsModuleView>();
            visibleWeapons.Initialize(config.Gilgamesh, config.Gilgamesh.GilgameshVisibleWeaponModuleStates, view.AudioService);
            // Nothing in this method enables either module view.
            visibleWeapons.enabled = false;
            config.Gilgamesh.VisibleWeaponsModuleView = visibleWeapons;

            var invisibleWeapons = o.AddComponent<GilgameshWeaponsModuleView>();
            invisibleWeapons.Initialize(config.Gilgamesh, config.Gilgamesh.GilgameshInvisibleWeaponModuleStates, view.AudioService);
            config.Gilgamesh.InvisibleWeaponsModuleView = invisibleWeapons;
            invisibleWeapons.enabled = false;
            
            view.InvisibleWeaponsModule = invisibleWeapons;
            view.VisibleWeaponsModule = visibleWeapons;
        }
    }
}
