// Replaces the vendored Perlin noise script (Assets.External.Misc.Perlin): deterministic 3-D
// gradient noise in the improved-Perlin style, roughly in [-1, 1] and 0 at integer lattice points.
using System;

namespace Assets.External.Misc
{
    public class Perlin
    {
        private const int Size = 256;

        // A fixed permutation of 0..255, repeated once so lookups need no wrap.
        private static readonly int[] Permutation = BuildPermutation();

        public float Noise(float x, float y, float z)
        {
            var xi = (int)Math.Floor(x);
            var yi = (int)Math.Floor(y);
            var zi = (int)Math.Floor(z);

            x -= xi;
            y -= yi;
            z -= zi;

            xi &= Size - 1;
            yi &= Size - 1;
            zi &= Size - 1;

            var u = Fade(x);
            var v = Fade(y);
            var w = Fade(z);

            var p = Permutation;
            var a = p[xi] + yi;
            var aa = p[a] + zi;
            var ab = p[a + 1] + zi;
            var b = p[xi + 1] + yi;
            var ba = p[b] + zi;
            var bb = p[b + 1] + zi;

            var x1 = Lerp(u, Gradient(p[aa], x, y, z), Gradient(p[ba], x - 1, y, z));
            var x2 = Lerp(u, Gradient(p[ab], x, y - 1, z), Gradient(p[bb], x - 1, y - 1, z));
            var y1 = Lerp(v, x1, x2);

            x1 = Lerp(u, Gradient(p[aa + 1], x, y, z - 1), Gradient(p[ba + 1], x - 1, y, z - 1));
            x2 = Lerp(u, Gradient(p[ab + 1], x, y - 1, z - 1), Gradient(p[bb + 1], x - 1, y - 1, z - 1));
            var y2 = Lerp(v, x1, x2);

            return Lerp(w, y1, y2);
        }

        // 6t^5 - 15t^4 + 10t^3: zero first and second derivatives at 0 and 1.
        private static float Fade(float t)
        {
            return t * t * t * (t * (t * 6f - 15f) + 10f);
        }

        private static float Lerp(float t, float a, float b)
        {
            return a + t * (b - a);
        }

        // Dot product with one of the twelve cube-edge directions picked by the hash.
        private static float Gradient(int hash, float x, float y, float z)
        {
            switch (hash % 12)
            {
                case 0: return x + y;
                case 1: return -x + y;
                case 2: return x - y;
                case 3: return -x - y;
                case 4: return x + z;
                case 5: return -x + z;
                case 6: return x - z;
                case 7: return -x - z;
                case 8: return y + z;
                case 9: return -y + z;
                case 10: return y - z;
                default: return -y - z;
            }
        }

        private static int[] BuildPermutation()
        {
            var table = new int[Size];
            for (var i = 0; i < Size; i++)
            {
                table[i] = i;
            }

            // Fisher-Yates with a fixed-seed xorshift, so every run gets the same table.
            uint state = 0x9E3779B9u;
            for (var i = Size - 1; i > 0; i--)
            {
                state ^= state << 13;
                state ^= state >> 17;
                state ^= state << 5;
                var j = (int)(state % (uint)(i + 1));
                var t = table[i];
                table[i] = table[j];
                table[j] = t;
            }

            var doubled = new int[Size * 2 + 2];
            for (var i = 0; i < doubled.Length; i++)
            {
                doubled[i] = table[i & (Size - 1)];
            }

            return doubled;
        }
    }
}
