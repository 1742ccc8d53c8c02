/*
 * Detection settings for a weapon, compared by value. Two radars are equal when Range, Angle and
 * ActivationDelay all match, and the hash combines the same three fields, so it agrees with
 * Equals. Clone makes a new radar with the same three values, and returns null for null.
 */
namespace Assets.Scripts.System.Models.Weapons
{
    public class Radar
    {
        public const string RangePropertyName = "Range";
        public const string AnglePropertyName = "Angle";
        public const string ActivationDelayPropertyName = "ActivationDelay";

        public Radar()
        {
        }

        public float Range { get; set; }

        public int Angle { get; set; }

        public float ActivationDelay { get; set; }

        public static Radar Clone(Radar radar)
        {
            if (radar == null)
            {
                return radar;
            }

            var newRadar = new Radar
                           {
                               Range = radar.Range,
                               ActivationDelay = radar.ActivationDelay,
                               Angle = radar.Angle
                           };
            return newRadar;
        }


        protected bool Equals(Radar other)
        {
            // The floats are compared exactly, so even a tiny difference in Range or
            // ActivationDelay makes two radars unequal.
            return Range.Equals(other.Range) && Angle == other.Angle && ActivationDelay.Equals(other.ActivationDelay);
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
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((Radar) obj);
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiplications wrap around instead of throwing on overflow.
            unchecked
            {
                var hashCode = Range.GetHashCode();
                hashCode = (hashCode * 397) ^ Angle;
                hashCode = (hashCode * 397) ^ ActivationDelay.GetHashCode();
                return hashCode;
            }
        }

        public static bool operator ==(Radar left, Radar right)
        {
            // This calls the static object.Equals, which handles null on either side and then uses
            // the Equals override, so the operator never calls itself.
            return Equals(left, right);
        }

        public static bool operator !=(Radar left, Radar right)
        {
            return !Equals(left, right);
        }
    }
}
