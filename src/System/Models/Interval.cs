/*
 * Represents either a fixed value or a start-to-end range. GetValueOrRandom returns the fixed
 * value once one is assigned, and otherwise a random float that a helper draws from the Interval.
 */
namespace Assets.Scripts.System.Models
{
    using Unity.Helpers;

    public class Interval
    {
        private float _value;
        /// <summary>
        /// Assignment is tracked separately so that an explicit Value of 0, as in Zero, still
        /// counts as fixed rather than falling back to a random draw.
        /// </summary>
        private bool _valueSetted;

        public Interval()
        {
           
        }

        public Interval(float value)
        {
            this.Value = value;
        }

        /// <summary>
        /// Value stays unassigned here, so GetValueOrRandom draws from Start to End.
        /// </summary>
        public Interval(float start, float end)
        {
            this.Start = start;
            this.End = end;
        }

        public float Start { get; set; }
        public float End { get; set; }

        public float Difference
        {
            get { return this.End - this.Start; }
        }

        public float Value
        {
            get { return this._value; }
            set
            {
                this._value = value;
                this._valueSetted = true;
            }
        }

        public float GetValueOrRandom()
        {
            return this._valueSetted ? this._value : RandomHelpers.GetRandomFloat(this);
        }

        public static readonly Interval
            Zero = new Interval() { Value = 0 };

        /// <summary>
        /// Lets a bare number such as 2.5 stand in for an Interval with fixed Value 2.5; the double
        /// overload narrows to float first.
        /// </summary>
        public static implicit operator Interval(float d)
        {
            return new Interval(d);
        }

        public static implicit operator Interval(double d)
        {
            return new Interval((float)d);
        }
    }
}
