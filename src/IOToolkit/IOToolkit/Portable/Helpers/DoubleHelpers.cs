using System;

namespace Assets.Scripts.IOToolkit.IOToolkit.Portable.Helpers
{
    public static class DoubleHelpers
    {
        private const double Epsilon = 1e-4;

        /// <summary>
        /// True when the value lies within a small epsilon of a whole number.
        /// </summary>
        public static bool IsInteger(double value)
        {
            return Math.Abs(value - Math.Round(value)) < Epsilon;
        }

        public static bool IsInteger(float value)
        {
            return IsInteger((double)value);
        }
    }
}
