/*
 * Stores a colour as four float channel properties and converts implicitly to and from Unity's
 * Color; Color32 goes through Color first.
 */
namespace Assets.Scripts.System.Models
{
    using UnityEngine;

    public class ColorWrapper
    {
        public ColorWrapper()
        {
        }

        public float R { get; set; }

        public float G { get; set; }

        public float B { get; set; }

        public float A { get; set; }

        /// <summary>
        /// A null wrapper throws a NullReferenceException here, since its channels are read
        /// directly.
        /// </summary>
        public static implicit operator Color(ColorWrapper d)
        {
            return new Color(d.R, d.G, d.B, d.A);
        }

        public static implicit operator ColorWrapper(Color c)
        {
            ColorWrapper color = new ColorWrapper();
            color.A = c.a;
            color.B = c.b;
            color.R = c.r;
            color.G = c.g;

            return color;
        }

        public static implicit operator ColorWrapper(Color32 c)
        {
            // Unity's Color32-to-Color conversion scales each byte channel into 0..1, so 255
            // becomes 1. The Color operator above then builds the wrapper.
            return (Color)c;
        }
    }
}
