/*
 * Builds the on-screen line between two level points. The model line learns its object, and the
 * object is named after both endpoint positions, parented under the canvas and given the endpoints
 * to draw.
 */
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators
{
    public class GraphLineViewConfigurator : UiGameObjectConfiguratorBase<GraphLineViewConfigOptions>
    {
        protected override void Configurate(GameObject o, GameObjectCreatorParams param, GraphLineViewConfigOptions viewConfig)
        {
            var graphLine = viewConfig.GraphLine;

            graphLine.GameObject = o;
            o.name = graphLine.PointA.Position + " -> " + graphLine.PointB.Position;
            GameObjectHelpers.AddUiToParent(o, viewConfig.Canvas);

            // UI draws later siblings on top, so index 1 keeps the line behind anything that comes
            // after it under the canvas.
            o.transform.SetSiblingIndex(1);
            
            var graphLineView = o.GetComponent<GraphLineView>();

            graphLineView.SetPoints(graphLine.PointA.Position, graphLine.PointB.Position);
        }
    }
}
