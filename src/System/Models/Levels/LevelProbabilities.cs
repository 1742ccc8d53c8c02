/*
 * Draws a level-event probability from one of four shared Gaussian distributions, chosen by which
 * event flags are set. UpdateSigmas changes the spread of all four at once.
 */
namespace Assets.Scripts.System.Models.Levels
{
    using global::System;
    using global::System.Linq;
    using Unity.Helpers;

    public class LevelProbabilities
    {
        public static readonly float DefaultSigma = 0.2f;

        /// <summary>
        /// The array is static, so UpdateSigmas affects every instance. Index 0 serves the case
        /// with no flag set, and index i + 1 serves flag i.
        /// </summary>
        private static readonly IDistribution[] Probabilities =
        {
            new GaussianDistribution(0f, DefaultSigma, 0.00001f, 0.654f),
            new GaussianDistribution(0.75f, DefaultSigma, 0.142f, 1f),
            new GaussianDistribution(0.4f, DefaultSigma, 0f, 0.973f),
            new GaussianDistribution(0.2f, DefaultSigma, 0f, 0.783f),
        };

        public LevelProbabilities()
        {

        }

        public float Merchant { get; set; }
        public float Boss { get; set; }
        public float ShipUnlock { get; set; }

        /// <summary>
        /// The first true flag picks the distribution. For example, (false, true) draws from
        /// Probabilities[2], while (false, false) or no arguments draws from Probabilities[0].
        /// </summary>
        public float GetProbability(params bool[] hasEvent)
        {
            if (!hasEvent.Any(b => b))
            {
                return Probabilities[0].GetRandomValue();
            }

            for (int i = 0; i < hasEvent.Length; i++)
            {
                if (hasEvent[i])
                {
                    return Probabilities[i + 1].GetRandomValue();
                }
            }

            // Not reached in practice: Any found a true flag, so the loop returns before getting
            // here.
            throw new InvalidOperationException();
        }

        public void UpdateSigmas(float newSigma)
        {
            foreach (var probability in Probabilities)
            {
                probability.SetSigma(newSigma);
            }
        }
    }
}
