/*
 * Places a health UI element on the configured canvas, names it, and initializes it with the
 * spacecraft name and the required kill count.
 */
using Assets.Scripts.Scenes.Levels.Ui;
using Assets.Scripts.System.Factories.Configurators.Model;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators {
    public class SpacecraftFactoryHealthViewConfigurator : UiGameObjectConfiguratorBase<SpacecraftFactoryHealthViewConfigOptions> {
        /// <summary>
        /// Unlike SetDefaultPropsConfigurator subclasses, this sets no tag, layer or params parent.
        /// </summary>
        protected override void Configurate(GameObject gameObject, GameObjectCreatorParams gameObjectCreatorParams, SpacecraftFactoryHealthViewConfigOptions config) {
            gameObject.transform.localPosition = config.Position;
            // Passing false keeps the local position already set, so Position is measured relative
            // to the canvas.
            gameObject.transform.SetParent(config.Canvas.transform, false);
            gameObject.name = gameObjectCreatorParams.Name;
            SpacecraftFactoryHealthView bossText = gameObject.GetComponent<SpacecraftFactoryHealthView>();
            bossText.Initialize(config.SpacecraftName, config.NeededKills);
        }
    }
}
