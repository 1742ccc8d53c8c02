/*
 * Fills Rotations with rotations about the Z axis and records the layer size that the speed and
 * lifetime builders divide by. Radial spreads the count over a full turn. Sequential builds a list
 * of angles and repeats it across the slots. None sets every rotation to zero and leaves the layer
 * size unchanged.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Factories.Weapons.Patterns;

namespace Assets.Scripts.System.Factories.Weapons.Patterns.PropertyBuilders
{
    public class ProjectilePatternAnglesBuilder
    {
        private ProjectilePatternBuilder _patternBuilder;
        public ProjectilePatternAnglesBuilder(ProjectilePatternBuilder patternBuilder)
        {
            _patternBuilder = patternBuilder;
        }
        public ProjectilePatternBuilder Radial()
        {
            // Integer division: n = 3 gives 0, 120 and 240, while n = 7 gives step 51. An n of 0
            // throws DivideByZeroException.
            var angleStep = 360 / _patternBuilder.ProjectilePattern.NumberOfProjectiles;
            for (var i = 0; i < _patternBuilder.ProjectilePattern.NumberOfProjectiles; i++)
            {
                _patternBuilder.ProjectilePattern.Rotations[i] = Quaternion.Euler(0f, 0f, angleStep * i);
            }
            _patternBuilder.MaxNumberOfProjectilesInALayer = _patternBuilder.ProjectilePattern.NumberOfProjectiles;
            return _patternBuilder;
        }
        /// <summary>
        /// The two-argument form always ends at 360.
        /// </summary>
        public ProjectilePatternBuilder Sequential(int initialAngle, int stepAngle)
        {
            AllSequential(initialAngle, 360, stepAngle);
            return _patternBuilder;
        }
        public ProjectilePatternBuilder Sequential(int initialAngle, int finalAngle, int stepAngle)
        {
            AllSequential(initialAngle, finalAngle, stepAngle);
            return _patternBuilder;
        }

        private void AllSequential(int initialAngle, int finalAngle, int stepAngle)
        {
            // When the end is exactly one turn beyond the start's magnitude, for example 0 to 360,
            // the end drops to 359, so 360 is not listed alongside 0. For 315 to 360 the check
            // fails and 360 stays in the list.
            if (Mathf.Abs(initialAngle) == (Mathf.Abs(finalAngle) - 360))
            {
                finalAngle--;
            }
            // For a negative step, the end is mirrored to 360 - finalAngle and the loop tests
            // -angle. So (0, 90, -90) yields 0, -90, -180 and -270.
            if (stepAngle < 0)
            {
                finalAngle = 360 - finalAngle;
            }

            var angle = initialAngle;
            var listOfAngles = new List<int>();
            var j = 0;
            while ((stepAngle < 0 ? -angle : angle) <= finalAngle)
            {
                listOfAngles.Add(angle);
                j++;
                angle = initialAngle + (j * stepAngle);
            }

            // Slot i takes list[i % count], so the list repeats when there are more slots than
            // angles. If the start is already past the end, the list is empty and the modulo
            // throws. For the list [0, 90] and n = 5, the slots get 0, 90, 0, 90, 0 and
            // NumberOfLayers becomes 3.
            for (var i = 0; i < _patternBuilder.ProjectilePattern.NumberOfProjectiles; i++)
            {
                angle = listOfAngles.ElementAt(i % (listOfAngles.Count));
                _patternBuilder.ProjectilePattern.Rotations[i] = Quaternion.Euler(0f, 0f, angle);
                if (angle == listOfAngles.ElementAt(0))
                {
                    _patternBuilder.NumberOfLayers++;
                }
            }
            _patternBuilder.MaxNumberOfProjectilesInALayer = listOfAngles.Count;
        }

        public ProjectilePatternBuilder None()
        {
            for (var i = 0; i < _patternBuilder.ProjectilePattern.NumberOfProjectiles; i++)
            {
                _patternBuilder.ProjectilePattern.Rotations[i] = Quaternion.Euler(0f, 0f, 0f);
            }
            return _patternBuilder;
        }
    }
}
