/*
 * Distribution whose samples are normally distributed around a settable mean and sigma and clamped
 * to [min, max] by RandomHelpers.NextGaussian. All instances share one System.Random.
 */
using System;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.Unity.Helpers
{
    public class GaussianDistribution : IDistribution
    {
        private static readonly Random Random = new Random();
        private float _mean;
        private float _sigma;
        private float _min;
        private float _max;

        public GaussianDistribution(float mean, float sigma, float min, float max)
        {
            _mean = mean;
            _sigma = sigma;
            _min = min;
            _max = max;
        }

        public GaussianDistribution() : this(0f, 1f)
        {
        }

        /// <summary>
        /// The int bounds are so wide that clamping practically never applies, which leaves the
        /// distribution effectively unbounded.
        /// </summary>
        public GaussianDistribution(float mean, float sigma) : this(mean, sigma, int.MinValue, int.MaxValue)
        {
        }

        public float GetRandomValue()
        {
            return (float)RandomHelpers.NextGaussian(Random, _mean, _sigma, new Interval(_min, _max));
        }

        public void SetSigma(float newSigma)
        {
            _sigma = newSigma;
        }

        public void SetMean(float newMean)
        {
            _mean = newMean;
        }

        public float GetMean()
        {
            return _mean;
        }
    }
}
