/*
 * Base configurator for spacecraft objects: assigns the config's Spacecraft to the SpacecraftView
 * and records the spawn through Log.Instance.
 */
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Slam;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators {
    public class SpacecraftConfiguratorBase<T> : SetDefaultPropsConfigurator<T> where T: SpacecraftViewConfigOptions {
        protected override void Configure(GameObject o, GameObjectCreatorParams param, T config) {
            var spacecraftView = o.GetComponent<SpacecraftView>();
            spacecraftView.Spacecraft = config.Spacecraft;
            // Logged after the assignment, once per Configure call.
            Log.Instance.SpacecraftSpawn(config.Spacecraft);
        }
    }
}
