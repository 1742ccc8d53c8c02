/*
 * Randomness helpers. Unity's global generator backs the percentage, bool and interval draws,
 * while the Gaussian and NextFloat extensions run on a caller-supplied System.Random.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.System.Models;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Assets.Scripts.Unity.Helpers
{
    public static class RandomHelpers
    {
        public static int GetRandomPercentage()
        {
            // Integer Range excludes the maximum, giving values from 0 to 99.
            return Random.Range(0, 100);
        }

        public static bool GetRandomBool(float probability)
        {
            // A probability of 0.3 is true when the draw is below 30, which is 30 of the 100
            // values; a probability of 0 or less never succeeds.
            if (probability >= 1f)
                return true;
            return GetRandomPercentage() < probability * 100f;
        }

        public static bool GetRandomBool()
        {
            return GetRandomBool(0.5f);
        }

        public static int GetRandomInt(this Interval interval)
        {
            return (int)Random.Range(interval.Start, interval.End);
        }

        public static float GetRandomFloat(this Interval interval)
        {
            return Random.Range(interval.Start, interval.End);
        }

        public static float GetRandomPercentage(this Interval interval)
        {
            return interval.GetRandomFloat() * 100.0f;
        }

        public static T Cycle<T>(this Queue<T> queue)
        {
            // Moves the front item to the back and returns it, so repeated calls walk the items in
            // a loop. An empty queue throws from Dequeue.
            var result = queue.Dequeue();

            queue.Enqueue(result);

            return result;
        }

        public static double NextGaussian(this global::System.Random r, double mu, double sigma)
        {
            var u1 = r.NextDouble();
            var u2 = r.NextDouble();

            // Box-Muller transform: two uniform samples yield one standard normal value, which is
            // then scaled by sigma and shifted by mu.
            var randStdNormal = Math.Sqrt(-2 * Math.Log(u1)) *
                                Math.Sin(2.0 * Math.PI * u2); //random normal(0,1)

            var randNormal =
                mu + sigma * randStdNormal; //random normal(mean,stdDev^2)

            return randNormal;
        }

        public static double NextGaussian(this global::System.Random r, double mu, double sigma, Interval truncate)
        {
            // The sample is narrowed to float before it is clamped to [Start, End], so the result
            // carries float precision.
            var result = (float)NextGaussian(r, mu, sigma);

            if (result < truncate.Start)
            {
                result = truncate.Start;
            }

            if (result > truncate.End)
            {
                result = truncate.End;
            }

            return result;
        }

        public static float NextFloat(this global::System.Random random, float minValue, float maxValue)
        {
            // NextDouble lies in [0, 1), so the result falls in [minValue, maxValue); for example,
            // a sample of 0.25 with a range of 2 to 6 gives 3.
            var range = (double)maxValue - minValue;
            var sample = random.NextDouble();
            var scaled = (sample * range) + minValue;
            return (float)scaled;
        }
    }
}
