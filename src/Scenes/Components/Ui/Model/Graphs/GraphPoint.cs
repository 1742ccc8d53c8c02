/*
 * A round node in the generated graph. Its position and radius drive the overlap and on-line
 * tests, and Connections lists the lines it belongs to. Equality and hashing use the position
 * alone, so two points at the same spot are equal even when their radius or lines differ.
 * RandomizeChild picks a position for a new child, and the static collision helpers let Graph
 * reject candidates or reuse existing points.
 */
namespace Assets.Scripts.Scenes.Components.Ui.Model.Graphs
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;

    using Assets.Scripts.Unity.Helpers;

    using UnityEngine;

    [Serializable]
    public class GraphPoint<T> where T : new()
    {
        public GraphPoint()
        {
            this.Connections = new List<GraphLine<T>>();
        }

        public Vector3 Position { get; set; }

        public List<GraphLine<T>> Connections { get; set; }

        public GameObject GameObject { get; set; }

        public float Radius { get; set; }

        public int Level { get; set; }

        public T Item { get; set; }

        public bool Collides(GraphPoint<T> p)
        {
            // Points collide when their centres are closer than twice this point's radius. With
            // radius 10, centres 19 apart collide and centres 20 apart do not.
            return Vector3.Distance(this.Position, p.Position) < (this.Radius * 2);
        }

        protected bool Equals(GraphPoint<T> other)
        {
            return this.Position.Equals(other.Position);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return this.Equals((GraphPoint<T>)obj);
        }

        public override int GetHashCode()
        {
            return this.Position.GetHashCode();
        }

        public float DistanceTo(GraphPoint<T> p)
        {
            return Vector3.Distance(p.Position, this.Position);
        }

        public IEnumerable<GraphPoint<T>> GetConnectedPoints()
        {
            // Takes the end of each line that is not this point, compared by reference. Distinct
            // then merges ends that are equal by position.
            return this.Connections.Select(c => c.PointB != this ? c.PointB : c.PointA).Distinct();
        }

        public static GraphPoint<T> RandomizeChild(GraphPoint<T> root, GraphParameters parameters)
        {
            var minX = -1;
            var maxX = -1;
            // The arc is split around Direction in whole degrees. Arc 90 with Direction Right (90)
            // gives a window of 45 to 135, and Arc 45 gives 22 on each side.
            var sideRange = parameters.Arc / 2;
            minX = (int)parameters.Direction - sideRange;
            maxX = (int)parameters.Direction + sideRange;

            // Random.Range with int arguments excludes the maximum, so the angle is a whole degree
            // from minX up to maxX - 1, which is then converted to radians.
            var angle = (UnityEngine.Random.Range(minX, maxX) * Math.PI) / 180;
            var length = UnityEngine.Random.Range(parameters.MinDistanceBetweenPoints, parameters.MaxDistanceBetweenPoints);

            // The offset is polar around the root. Its z part is 0, so the child keeps the root's
            // z.
            var newPosition = new Vector3((float)(length * Math.Cos(angle)), (float)(length * Math.Sin(angle)));
            var resultPosition = newPosition + root.Position;

            var result = new GraphPoint<T>();
            result.Position = resultPosition;
            return result;
        }

        public static bool HasCollidingPoints(GraphPoint<T> p, IEnumerable<GraphPoint<T>> otherPoints, out GraphPoint<T> collidingPoint)
        {
            collidingPoint = null;
            foreach (
                var otherPoint in otherPoints)
            {
                // Returns the first overlapping point in enumeration order, which for Graph's list
                // is insertion order.
                if (!p.Collides(otherPoint))
                {
                    continue;
                }

                collidingPoint = otherPoint;
                return true;
            }

            return false;
        }

        public static bool CollidesWithLine(GraphPoint<T> p, GraphLine<T> l)
        {
            // Passes a quarter of this point's radius to IsInLineSegment, for example 2.5 for a
            // radius of 10.
            return p.Position.IsInLineSegment(l.PointA.Position, l.PointB.Position, p.Radius / 4);
        }
    }
}
