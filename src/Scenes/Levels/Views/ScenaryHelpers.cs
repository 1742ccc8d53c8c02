/*
 * Extension methods on SceneryType that decide whether a scenery may be swapped and whether an
 * asteroid field should replace it.
 */
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views
{
    public static class ScenaryHelpers
    {
        private const float ProbabiltyOfAsteroidReplacingDeepSpace = 70;
        private const float ProbabiltyOfAsteroidReplacingDestroyedSpacestation = 15;
        private const float ProbabiltyOfAsteroidReplacingJupiter = 5;

        public static bool CanBeChanged(this SceneryType scenery)
        {
            return scenery == SceneryType.Jupiter || scenery == SceneryType.DeepSpace ||
                   scenery == SceneryType.AsteroidField;
        }

        public static bool CanApplyAsteroidField(this SceneryType scenery)
        {
            // An asteroid field always stays one. Types without a listed chance never become one.
            if (scenery == SceneryType.AsteroidField) return true;

            float chance;
            switch (scenery)
            {
                case SceneryType.DeepSpace:
                    chance = ProbabiltyOfAsteroidReplacingDeepSpace;
                    break;
                case SceneryType.Jupiter:
                    chance = ProbabiltyOfAsteroidReplacingJupiter;
                    break;
                case SceneryType.DestroyedSpacestation:
                    chance = ProbabiltyOfAsteroidReplacingDestroyedSpacestation;
                    break;
                default:
                    return false;
            }

            // Integer Random.Range gives 0 to 99 and the comparison is inclusive, so a chance of
            // 70 succeeds on 71 of the 100 values.
            return Random.Range(0, 100) <= chance;
        }
    }
}
