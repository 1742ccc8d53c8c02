/*
 * Positions a boss health bar under the given canvas, names it after the creator parameters and
 * initialises its view with the bosses it tracks.
 */
using Assets.Scripts.Scenes.Levels.Ui;
using Assets.Scripts.System.Factories.Configurators.Model;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators
{
    public class BossHealthBarViewConfigurator : UiGameObjectConfiguratorBase<BossHealthViewConfigOptions>
    {
        protected override void Configurate(GameObject gameObject, GameObjectCreatorParams gameObjectCreatorParams, BossHealthViewConfigOptions config)
        {
            gameObject.transform.localPosition = config.Position;
            // With worldPositionStays false the local position set just above is kept, so it ends
            // up relative to the canvas.
            gameObject.transform.SetParent(config.Canvas.transform, false);
            gameObject.name = gameObjectCreatorParams.Name;
            
            var view = gameObject.GetComponent<BossHealthView>();
            view.Initialize(config.Bosses);
        }
    }
}
