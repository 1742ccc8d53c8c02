/*
 * Represents an undirected line between two graph points and decides whether two lines meet.
 * Equality ignores which end is A and which is B, so a line and its reverse match in list lookups.
 * Intersects uses orientation tests on the four endpoints. When the lines share an endpoint, it
 * first moves one end of this line slightly toward its other end, and it falls back to a
 * point-on-segment check.
 */
namespace Assets.Scripts.Scenes.Components.Ui.Model.Graphs
{
    using global::System;

    using Assets.Scripts.Unity.Helpers;

    using UnityEngine;

    public class GraphLine<T> where T : new()
    {
        private const float ReduceConstant = 0.01f;

        public GraphLine(GraphPoint<T> a, GraphPoint<T> b)
        {
            this.PointA = a;
            this.PointB = b;
        }

        public GraphPoint<T> PointA { get; set; }

        public GraphPoint<T> PointB { get; set; }

        public GameObject GameObject { get; set; }

        public bool Intersects(GraphLine<T> l)
        {
            // An equal line, in either direction, counts as meeting this one.
            if (Equals(l, this))
            {
                return true;
            }

            return this.IntersectsInternal(this.PointA.Position, this.PointB.Position, l.PointA.Position, l.PointB.Position);
        }

        public GraphPoint<T> GetChildPoint(GraphPoint<T> parent)
        {
            // Returns the end that is not the given parent, compared by reference. If the parent
            // is neither end, PointA is returned.
            return this.PointA != parent ? this.PointA : this.PointB;
        }

        // vraci zda jsou 3 body na primce proti smyslu hodinovych rucicek.
        // ale pro naprosto stejne body to nefunguje
        private static bool Ccw(Vector3 a, Vector3 b, Vector3 c)
        {
            // Compares the two cross-product terms of the vectors a→b and a→c. Equal terms, as for
            // collinear points, give false.
            var diff1 = (c.y - a.y) * (b.x - a.x);
            var diff2 = (b.y - a.y) * (c.x - a.x);
            return diff1 > diff2;
        }

        private Vector3 ReduceVector(Vector3 a, Vector3 b)
        {
            // snizit vektor a o vektor a-b
            var vector = a - b;
            // The result lies 1% of the way from a toward b. For a (0,0) and b (100,0), the
            // difference (-100,0) becomes (1,0), giving (1,0). The z part of the offset is zero.
            vector.Scale(new Vector3(-ReduceConstant, -ReduceConstant));
            return a + vector;
        }

        private bool IntersectsInternal(Vector3 a, Vector3 b, Vector3 c, Vector3 d)
        {
            // Only the first matching shared-endpoint case is handled. The moved end always
            // belongs to this line, so the two lines no longer meet exactly at the shared point.
            if (a == c)
            {
                a = this.ReduceVector(a, b);
            }
            else if (b == d)
            {
                b = this.ReduceVector(b, a);
            }
            else if (b == c)
            {
                b = this.ReduceVector(b, a);
            }
            else if (d == a)
            {
                a = this.ReduceVector(a, b);
            }

            var scaleOffset = new Vector3(1.00001f, 1.00001f);
            c.Scale(scaleOffset);
            c.Scale(scaleOffset);

            // The segments cross when a and b lie on opposite sides of line cd, and c and d lie on
            // opposite sides of line ab.
            var abc = Ccw(a, c, d);
            var abd = Ccw(b, c, d);
            var cda = Ccw(a, b, c);
            var cdb = Ccw(a, b, d);

            var retval = (abc != abd) && (cda != cdb);

            if (!retval)
            {
                // When there is no proper crossing, an end of the other line that lies on this
                // segment still counts as meeting it.
                retval = c.IsInLineSegment(a, b) || d.IsInLineSegment(a, b);
            }

            return retval;
        }

        protected bool Equals(GraphLine<T> other)
        {
            return Equals(this.PointA, other.PointA) && Equals(this.PointB, other.PointB) || Equals(this.PointB, other.PointA) && Equals(this.PointA, other.PointB);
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

            return this.Equals((GraphLine<T>)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return ((this.PointA != null ? this.PointA.GetHashCode() : 0) * 397)
                       + (this.PointB != null ? this.PointB.GetHashCode() : 0);
            }
        }

        public override string ToString()
        {
            return this.PointA.Position + " -> " + this.PointB.Position;
        }
    }
}
