/*
 * Turns a missile pattern name into a ProjectilePattern through the reused builder, which is
 * cleared first. Only Arc scales values per layer, and it scales speed only. An unknown name logs
 * an error and returns null.
 */
using UnityEngine;
using Assets.Scripts.System.Factories.Weapons.Patterns;
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.System.Factories.Weapons.Patterns.ProjectileFactory
{
    public class MissilePatternFactory : IProjectilePatternFactory
    {

        ProjectilePatternBuilder patternBuilder = new ProjectilePatternBuilder();

        public ProjectilePattern Get(Weapon weapon, string pattern, int numberOfProjectiles)
        {
            patternBuilder.Clear();
            switch (pattern)
            {
                // Angles -60, -30, 0, 30 and 60 repeat, five per layer. With arguments (1, 1),
                // layer k gets (1 + k) times the speed, so for n = 10 slots 5 to 9 move at double
                // speed.
                case "Arc":
                    return patternBuilder
                        .SetNumberOfProjectiles(numberOfProjectiles)
                        .SetWeapon().AllEqual(weapon)
                        .SetOffsets().None()
                        .SetAngles().Sequential(-60, 60, 30)
                        .SetSpeeds().SequentialPerLayer(1f, 1f)
                        .Build();
                // The integer step is 45 / n; for n = 3 the rotations are 0, 15 and 30.
                case "Lower45Pattern":
                    return patternBuilder
                        .SetNumberOfProjectiles(numberOfProjectiles)
                        .SetWeapon().AllEqual(weapon)
                        .SetOffsets().Radial(0f)
                        .SetAngles().Sequential(0, 45 / numberOfProjectiles)
                        .Build();
                // For n = 3 the rotations are 315, 330 and 345.
                case "Upper45Pattern":
                    return patternBuilder
                        .SetNumberOfProjectiles(numberOfProjectiles)
                        .SetWeapon().AllEqual(weapon)
                        .SetOffsets().Radial(0f)
                        .SetAngles().Sequential(315, 45 / numberOfProjectiles)
                        .Build();
                // Evenly spread with integer step 360 / n, each slot offset by 0.5.
                case "Radial":
                    return patternBuilder
                        .SetNumberOfProjectiles(numberOfProjectiles)
                        .SetWeapon().AllEqual(weapon)
                        .SetOffsets().Radial(0.5f)
                        .SetAngles().Radial()
                        .Build();
                // For n = 3 the rotations are -2, 1 and 4.
                case "ForwardLowAnglePattern":
                    return patternBuilder
                        .SetNumberOfProjectiles(numberOfProjectiles)
                        .SetWeapon().AllEqual(weapon)
                        .SetOffsets().Radial(0.5f)
                        .SetAngles().Sequential(-(numberOfProjectiles - 1), 3)
                        .Build();
            }

            Debug.LogError("Selected pattern “" + pattern + "” not defined in the Projectile Pattern Factory.");
            return null;
        }
    }
}
