/*
 * Builds the tiled backdrop behind a level graph. First comes one large square that covers every
 * point plus a screen's width. Then there is one circle per boss, nested around a center near the
 * graph's first point. After the circles exist, each graph point is tagged with the scenery of the
 * innermost circle that contains it. GetSceneryFor depends on the circle list that Initialize
 * fills and sorts beforehand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.Ui.Model.Graphs;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.Components.Ui
{
    public class GraphBackgroundController : ViewBase
    {
        public int ScreenSizePixels = 1280;
        public int LevelRadiusOffset = 250;
        public float RotationSpeed = 0.1f;

        private float _radius;
        public GameObject GraphBgCircle;
        private List<GraphCircleBackgroundView> _circles = new List<GraphCircleBackgroundView>();

        public void Initialize(Graph<LevelDetails> graph, int nrOfBosses)
        {
            // Farthest background has to encompass the ships
            var radius = graph.Max(m => Math.Max(Mathf.Abs(m.Position.x), Mathf.Abs(m.Position.y)));
            // The radius is the largest absolute x or y coordinate in the graph, which is half the
            // side of an origin-centred square holding every point.
            _radius = radius;
            // Adding a screen width keeps the edges covered; for example, a radius of 3000 with
            // 1280 pixels gives a side of 7280.
            var size = radius*2 + ScreenSizePixels;
            var vectorBetweenTwoFirstPlanets = (graph.FirstPoint.Position - graph.LastPoint.Position);
            // The center is moved from the first point away from the last point by a fifth of
            // their separation, so firstRadius is that fifth.
            var target = graph.FirstPoint.Position + (vectorBetweenTwoFirstPlanets / 5);
            var firstRadius = Vector2.Distance(target, graph.FirstPoint.Position);

            var generalBg = new GameObject
            {
                name = "GeneralBg"
            };
            generalBg.AddUiToParent(transform.gameObject);
            var image = generalBg.AddComponent<Image>();
            // The general backdrop uses the scenery numbered one past the last boss.
            image.LoadSprite("Sprites/Backgrounds/Tiles/", GetNextScenery(nrOfBosses+1));
            image.preserveAspect = false;
            image.type = Image.Type.Tiled;
            // Style
            var tra = generalBg.GetComponent<RectTransform>();
            tra.sizeDelta = new Vector2(size, size);

            // Circle radii grow in equal steps. For example, with radius 3000, 3 bosses and
            // firstRadius 400, i runs from 3 to 1 and gives 3850 (3400 plus 250 × 1.8), 2400 and
            // 1400. Each circle's scenery is the enum value equal to i.
            var diff = _radius / nrOfBosses;
            for (int i = nrOfBosses; i > 0; i--)
            {
                var radiusToSet = firstRadius + (diff * i);
                if (nrOfBosses == i)
                {
                    CreateCircle(radiusToSet + (LevelRadiusOffset * 1.8f), (SceneryType)i, target);
                }
                else
                {
                    CreateCircle(radiusToSet, (SceneryType)i, target);
                }
            }
            // Circles are created largest first, so reversing orders the list from smallest to
            // largest, which lets GetSceneryFor stop at the innermost containing circle.
            _circles.Reverse();

            foreach (var point in graph)
            {
                point.Item.SceneryType = GetSceneryFor(point, target);
            }
        }

        private string GetNextScenery(int nextLevel)
        {
            // Any value from 11 upward falls back to DeepSpace.
            var lastBossLevel = 11;
            var result = SceneryType.DeepSpace;
            if (nextLevel < lastBossLevel)
            {
                result = (SceneryType)nextLevel;
            }
            return result.ToString();
        }

        private SceneryType GetSceneryFor(GraphPoint<LevelDetails> graphPoint, Vector3 center)
        {
            var distance = Vector2.Distance(graphPoint.Position, center);
            var result = SceneryType.None;
            foreach (var circle in _circles)
            {
                if (circle.Radius >= distance)
                {
                    result = circle.SceneryType;
                    break;
                }
            }
            // A point outside every circle takes the scenery of the last, largest circle.
            if (result == SceneryType.None)
            {
                result = _circles.Last().SceneryType;
            }
            // Points that unlock a ship never keep either spacestation scenery; they are switched
            // to Jupiter or AsteroidField instead.
            if (graphPoint.Item.IsShipUnlock)
            {
                if (result == SceneryType.Spacestation)
                {
                    result = SceneryType.Jupiter;
                }
                else if (result == SceneryType.DestroyedSpacestation)
                {
                    result = SceneryType.AsteroidField;
                }
            }
            return result;
        }

        private void CreateCircle(float radius, SceneryType type, Vector3 center)
        {
            // Each circle is placed at the shared center and appended to _circles in creation
            // order.
            var circle = Instantiate(GraphBgCircle, center, Quaternion.identity);
            var comp = circle.GetComponent<GraphCircleBackgroundView>();
            comp.Radius = radius;
            comp.SceneryType = type;
            circle.AddUiToParent(transform.gameObject);
            circle.name = type.ToString();
            _circles.Add(comp);
        }
    }
}
