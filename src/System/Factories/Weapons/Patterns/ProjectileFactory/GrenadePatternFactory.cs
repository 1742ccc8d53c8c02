/*
 * Turns a grenade pattern name into a ProjectilePattern using the same reused builder, which is
 * cleared first. Every case clones the weapon into each slot. Cases that set angles with
 * Sequential define a layer size, and the speed and lifetime multipliers grow with each later
 * layer. An unknown name logs an error and returns null.
 */
using UnityEngine;
using Assets.Scripts.System.Factories.Weapons.Patterns;
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.System.Factories.Weapons.Patterns.ProjectileFactory
{
    public class GrenadePatternFactory : IProjectilePatternFactory
    {

        ProjectilePatternBuilder patternBuilder = new ProjectilePatternBuilder();

        public ProjectilePattern Get(Weapon weapon, string pattern, int numberOfProjectiles)
        {
            patternBuilder.Clear();
            switch (pattern)
            {
                // Angles 0 and 180 alternate, two per layer. For n = 4, slots 2 and 3 get 1.2
                // times the speed and 1.25 times the lifetime.
                case "Horizontal":
                    return patternBuilder
                        .SetNumberOfProjectiles(numberOfProjectiles)
                        .SetWeapon().AllEqual(weapon)
                        .SetOffsets().None()
                        .SetAngles().Sequential(0, 180, 180)
                        .SetSpeeds().SequentialPerLayer(1f, 0.2f)
                        .SetLifetimes().SequentialPerLayer(1f, 0.25f)
                        .Build();
                // Evenly spread with integer step 360 / n, each slot offset by 0.5.
                case "Radial":
                    return patternBuilder
                        .SetNumberOfProjectiles(numberOfProjectiles)
                        .SetWeapon().AllEqual(weapon)
                        .SetOffsets().Radial(0.5f)
                        .SetAngles().Radial()
                        .Build();
                // Starts at -(n - 1) with step 3; for n = 3 the rotations are -2, 1 and 4.
                case "ForwardLowAnglePattern":
                    return patternBuilder
                        .SetNumberOfProjectiles(numberOfProjectiles)
                        .SetWeapon().AllEqual(weapon)
                        .SetOffsets().Radial(0.5f)
                        .SetAngles().Sequential(-(numberOfProjectiles - 1), 3)
                        .Build();
                // Angles run from -90 to 10 in steps of 10, eleven per layer. Layer 0 gets 0.75
                // times the speed. The lifetime multiplier is 0 × (1 + layer × 0.05), which is 0
                // for every slot.
                case "ArchTopPatter":
                    return patternBuilder
                        .SetNumberOfProjectiles(numberOfProjectiles)
                        .SetWeapon().AllEqual(weapon)
                        .SetOffsets().None()
                        .SetAngles().Sequential(-90, 10, 10)
                        .SetSpeeds().SequentialPerLayer(0.75f, 0.2f)
                        .SetLifetimes().SequentialPerLayer(0f, 0.05f)
                        .Build();
                // Same 0/180 angles as Horizontal but with a larger speed step. For n = 4, slots 2
                // and 3 get 1.5 times the speed and 1.02 times the lifetime.
                case "HoberMallowHorizontalPattern":
                    return patternBuilder
                        .SetNumberOfProjectiles(numberOfProjectiles)
                        .SetWeapon().AllEqual(weapon)
                        .SetOffsets().None()
                        .SetAngles().Sequential(0, 180, 180)
                        .SetSpeeds().SequentialPerLayer(1f, 0.5f)
                        .SetLifetimes().SequentialPerLayer(1f, 0.02f)
                        .Build();
                // The two-argument Sequential runs from 0 to 340 in steps of 20, eighteen per
                // layer. For n = 36, slots 18 to 35 get 1.3 times the speed and 1.05 times the
                // lifetime.
                case "HoberMallowRadialPattern":
                    return patternBuilder
                        .SetNumberOfProjectiles(numberOfProjectiles)
                        .SetWeapon().AllEqual(weapon)
                        .SetOffsets().None()
                        .SetAngles().Sequential(0, 20)
                        .SetSpeeds().SequentialPerLayer(1f, 0.3f)
                        .SetLifetimes().SequentialPerLayer(1f, 0.05f)
                        .Build();
            }

            Debug.LogError("Selected pattern “" + pattern + "” not defined in the Projectile Pattern Factory.");
            return null;
        }
    }
}
