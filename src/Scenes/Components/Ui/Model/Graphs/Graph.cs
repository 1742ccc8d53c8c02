/*
 * Builds a random graph of points and lines on a plane. Generate places a start point, then
 * recursively scatters child points around each new point within an arc and a distance range,
 * linking each child to its parent. Every line goes through TryLinkPoints, which refuses duplicate
 * lines, lines that meet existing lines and lines that run through other points. The points and
 * lines therefore share two lists that are kept consistent only through these methods.
 * TryLinkPointsWithConnections adds extra lines, and ClearIsolatedPoints drops points that have
 * none.
 */
namespace Assets.Scripts.Scenes.Components.Ui.Model.Graphs
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Linq;

    using Assets.Scripts.Unity.Helpers;

    using UnityEngine;

    public class Graph<T> : IEnumerable<GraphPoint<T>> where T : new()
    {
        private const int StartLevel = 1;

        private readonly List<GraphPoint<T>> _points = new List<GraphPoint<T>>();

        private readonly List<GraphLine<T>> _lines = new List<GraphLine<T>>();

        public GraphPoint<T> FirstPoint { get; set; }

        public GraphPoint<T> LastPoint => this[this.NrOfPoints - 1];

        public int NrOfPoints => this._points.Count;

        public int NrOfConnections => this._lines.Count;

        public void Generate(Vector3 startPoint, float pointRadius, GraphParameters parameters)
        {
            var point = new GraphPoint<T>
            {
                Position = startPoint,
                Radius = pointRadius,
                Item = new T()
            };

            this._points.Add(point);
            this.FirstPoint = point;
            // The start point counts as one level. With NrOfLevels 3, the recursion below adds two
            // more rings. This decrement changes the caller's parameters object.
            parameters.NrOfLevels--;
            point.Level = Graph<T>.StartLevel;
            this.Generate(point, parameters);
        }

        /// <summary>
        /// Places four points at fixed positions and links two pairs of them. The startPoint
        /// argument and the parameters are not used, and the points get no Item or Level.
        /// </summary>
        public void GenerateTest(Vector3 startPoint, float pointRadius, GraphParameters parameters)
        {
            var rootX = new GraphPoint<T>
            {
                Position = new Vector3(-424.9f, -345.5f, 0),
                Radius = pointRadius
            };
            var depthX = new GraphPoint<T>
            {
                Position = new Vector3(-356.7f, -324f, 0),
                Radius = pointRadius
            };

            var depth1X = new GraphPoint<T>
            {
                Position = new Vector3(-439.1f, -282.3f, 0),
                Radius = pointRadius
            };

            var depth2X = new GraphPoint<T>
            {
                Position = new Vector3(-292.8f, -450.5f, 0),
                Radius = pointRadius
            };

            this._points.Add(rootX);
            this._points.Add(depthX);
            this._points.Add(depth1X);
            this._points.Add(depth2X);

            this.TryLinkPoints(depth1X, depth2X);

            this.TryLinkPoints(rootX, depthX);
        }

        public void Generate(GraphPoint<T> p, GraphParameters parameters)
        {
            this.Generate(p, parameters, parameters.NrOfLevels, p.Level);
        }

        private void Generate(GraphPoint<T> root, GraphParameters parameters, int depth, int level)
        {

            // Depth counts the rings still to add. Level is the value written to each new point
            // and grows by LevelIncrement per ring, so the two can differ.
            if (depth <= 0)
            {
                return;
            }

            var newPoints = new List<GraphPoint<T>>();
            for (var i = 0; i < parameters.NrOfPointsInEachLevel; i++)
            {
                GraphPoint<T> point;
                GraphPoint<T> collidingPoint;

                var retryCount = parameters.PointCreationRetryCount;
                do
                {
                    point = GraphPoint<T>.RandomizeChild(root, parameters);

                    point.Radius = root.Radius;
                    point.Level = level;
                    point.Item = new T();

                    // A position that overlaps an existing point becomes that point, and one that
                    // touches a line becomes null. In either case another attempt follows, and
                    // whatever the final attempt produced is linked below. Only a position clear
                    // of both is added, which ends the loop. With PointCreationRetryCount 2 there
                    // are at most three attempts.
                    if (GraphPoint<T>.HasCollidingPoints(point, this._points, out collidingPoint))
                    {
                        point = collidingPoint;
                    }
                    else if (!parameters.PointsCanTouchLines && this._lines.Any(l => GraphPoint<T>.CollidesWithLine(point, l)))
                    {
                        point = null;
                    }
                    else
                    {
                        this._points.Add(point);
                        newPoints.Add(point);
                        break;
                    }

                    retryCount--;
                }
                while (retryCount >= 0);

                // Null means the last attempt touched a line, so no line is added. A reused point
                // is linked only if TryLinkPoints accepts the line.
                if (point != null)
                {
                    this.TryLinkPoints(root, point);
                }
            }

            // Recursion starts only from points created in this call, so reused points get no
            // children of their own.
            foreach (var newPoint in newPoints)
            {
                this.Generate(newPoint, parameters, depth - 1, level + parameters.LevelIncrement);
            }
        }

        public int ClearIsolatedPoints()
        {
            int nrOfPointsCleared = 0;
            // Iterates over a copy so points can be removed during the loop. A point with no lines
            // leaves nothing in the line list.
            foreach (GraphPoint<T> p in this._points.ToList().Where(point => point.Connections.Count == 0))
            {
                this._points.Remove(p);
                nrOfPointsCleared++;
            }

            return nrOfPointsCleared;
        }

        /// <summary>
        /// Links points having fewer than nrOfConnections lines to their nearest neighbours in the
        /// distance window. Returns how many of them still lack nrOfConnections lines.
        /// </summary>
        public int TryLinkPointsWithConnections(int nrOfConnections, float maxDistance, float minDistance = 0)
        {
            var points = this._points.Where(p => p.Connections.Count < nrOfConnections).ToList();

            // Points below the target are counted before linking. The count drops only when a link
            // made during that point's own turn brings it up to the target.
            int numberOfIsolatedPoints = points.Count;
            foreach (GraphPoint<T> point in points)
            {
                // Example: with minDistance 10 and maxDistance 50, points at distances 12, 40 and
                // 70 are tried in the order 12 and then 40. The point itself, at distance 0,
                // appears only when minDistance is 0 and is skipped below.
                IEnumerable<GraphPoint<T>> orderedNeighbours = this._points.Select(p => new { Point = p, Distance = p.DistanceTo(point) })
                    .Where(p => p.Distance >= minDistance && p.Distance <= maxDistance)
                    .OrderBy(p => p.Distance)
                    .Select(p => p.Point);

                foreach (GraphPoint<T> p in orderedNeighbours)
                {
                    if (point == p || !this.TryLinkPoints(point, p))
                    {
                        continue;
                    }

                    if (point.Connections.Count >= nrOfConnections)
                    {
                        numberOfIsolatedPoints--;
                        break;
                    }
                }
            }

            return numberOfIsolatedPoints;
        }

        public GraphPoint<T> this[int pointIdx] => this._points[pointIdx];

        private bool TryLinkPoints(GraphPoint<T> root, GraphPoint<T> point)
        {
            var line = new GraphLine<T>(root, point);
            // The line is rejected if an equal line already exists in either direction, if it
            // meets any existing line according to GraphLine.Intersects, or if any third point
            // collides with it according to CollidesWithLine.
            if ((this._lines.Contains(line)) || this._lines.Any(l => l.Intersects(line))
                || this._points.Where(p => p != root && p != point).Any(p => GraphPoint<T>.CollidesWithLine(p, line)))
            {
                return false;
            }

            // Each accepted line is stored once in the graph and added to both endpoints, which is
            // what Connections.Count measures elsewhere.
            this._lines.Add(line);
            root.Connections.Add(line);
            point.Connections.Add(line);
            return true;
        }

        public IEnumerator<GraphPoint<T>> GetEnumerator()
        {
            return this._points.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    public enum GraphGenerationDirection
    {
        Forward = 0,
        Right = 90,
        Backward = 180,
        Left = 270
    }

    public static class GraphGenerationDirectionHelpers
    {
        public static GraphGenerationDirection Up45(this GraphGenerationDirection dir)
        {
            return (GraphGenerationDirection)(((int)dir + 45) % 360);
        }

        public static GraphGenerationDirection Down45(this GraphGenerationDirection dir)
        {
            // The C# remainder keeps the sign, so Forward.Down45() gives -45 rather than 315. The
            // two values give the same direction when used as an angle.
            return (GraphGenerationDirection)(((int)dir - 45) % 360);
        }

        public static GraphGenerationDirection Inverse(this GraphGenerationDirection dir)
        {
            return (GraphGenerationDirection)(((int)dir + 180) % 360);
        }
    }
}
