/*
 * Places a level marker on the canvas. The graph point learns its object, and the object is named
 * after the point's position, moved to that position and given the point through its
 * LevelPointerView.
 */
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators
{
    public class LevelPointerViewConfigurator : UiGameObjectConfiguratorBase<LevelPointerViewConfigOptions>
    {
        protected override void Configurate(GameObject o, GameObjectCreatorParams param, LevelPointerViewConfigOptions viewConfig)
        {
            viewConfig.GraphPoint.GameObject = o;
            o.name = viewConfig.GraphPoint.Position.ToString();
            GameObjectHelpers.AddUiToParent(o, viewConfig.Canvas);
            // Set after parenting, so the position is relative to the canvas the object was just
            // placed under.
            o.transform.localPosition = viewConfig.GraphPoint.Position;
            o.GetComponent<LevelPointerView>().Point = viewConfig.GraphPoint;
        }
    }
}
