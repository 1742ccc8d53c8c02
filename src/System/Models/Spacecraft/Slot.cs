/*
 * A mount point with a position and a rotation; its position can be scaled unless it is frozen.
 */
using System;

namespace Assets.Scripts.System.Models.Spacecraft
{
    public class Slot : IEquatable<Slot>
    {
        public float X { get; set; }
        
        public float Y { get; set; }
        
        public bool FreezePositions { get; set; }
        
        public float Rotation { get; set; }

        /// <summary>
        /// Equality and the hash use only X and Y, so two slots at the same position are equal even
        /// when their Rotation or FreezePositions differ; the floats are compared exactly.
        /// </summary>
        public bool Equals(Slot other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return X.Equals(other.X) && Y.Equals(other.Y);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((Slot) obj);
        }

        /// <summary>
        /// Multiplies both coordinates, so (2, 3) scaled by 1.5 becomes (3, 4.5); a frozen slot
        /// keeps its position, and Rotation never changes.
        /// </summary>
        public void Scale(float value)
        {
            if (FreezePositions)
            {
                return;
            }
            
            X = this.X * value;
            Y = this.Y * value;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return (X.GetHashCode() * 397) ^ Y.GetHashCode();
            }
        }
    }
}
