/*
 * Turns a spawner grenade pattern name into a ProjectilePattern through the reused builder, which
 * is cleared first. It shares several cases with the cannon factory, but ForwardLowAnglePattern
 * and VerticalRight use different angles here. An unknown name logs an error and returns null.
 */
using UnityEngine;
using Assets.Scripts.System.Factories.Weapons.Patterns;
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.System.Factories.Weapons.Patterns.ProjectileFactory
{
    public class SpawnerGrenadePatternFactory : IProjectilePatternFactory
    {
        ProjectilePatternBuilder patternBuilder = new ProjectilePatternBuilder();

        public ProjectilePattern Get(Weapon weapon, string pattern, int numberOfProjectiles)
        {
            patternBuilder.Clear();
            switch (pattern)
            {
                // Evenly spread with integer step 360 / n; for n = 4 the rotations are 0, 90, 180
                // and 270.
                case "Radial":
                    return patternBuilder
                        .SetNumberOfProjectiles(numberOfProjectiles)
                        .SetWeapon().AllEqual(weapon)
                        .SetOffsets().Radial(0.5f)
                        .SetAngles().Radial()
                        .Build();
                // For n = 3 the step is 15 and the rotations are 0, 15 and 30.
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
                // Starts at -4(n - 1) with step 8; for n = 3 the rotations are -8, 0 and 8.
                case "ForwardLowAnglePattern":
                    return patternBuilder
                        .SetNumberOfProjectiles(numberOfProjectiles)
                        .SetWeapon().AllEqual(weapon)
                        .SetOffsets().Radial(0.5f)
                        .SetAngles().Sequential(-4 * (numberOfProjectiles - 1), 8)
                        .Build();
                // Angles 0 and 90 alternate, two per layer. For n = 4, slots 2 and 3 get 1.2 times
                // the speed and 1.25 times the lifetime.
                case "VerticalLeft":
					return patternBuilder
						.SetNumberOfProjectiles(numberOfProjectiles)
						.SetWeapon().AllEqual(weapon)
						.SetOffsets().None()
						.SetAngles().Sequential(0, 90, 90)
						.SetSpeeds().SequentialPerLayer(1f, 0.2f)
						.SetLifetimes().SequentialPerLayer(1f, 0.25f)
						.Build();
				// The step is negative, so the end becomes 360 - 90 = 270 and the loop compares
				// -angle. That gives 0, -90, -180 and -270, four per layer, so for n = 4 nothing
				// is scaled.
				case "VerticalRight":
					return patternBuilder
						.SetNumberOfProjectiles(numberOfProjectiles)
						.SetWeapon().AllEqual(weapon)
						.SetOffsets().None()
						.SetAngles().Sequential(0, 90, -90)
						.SetSpeeds().SequentialPerLayer(1f, 0.2f)
						.SetLifetimes().SequentialPerLayer(1f, 0.25f)
						.Build();
                // Angles -90 and 90 alternate, two per layer, with the same scaling as
                // VerticalLeft.
                case "Vertical":
					return patternBuilder
						.SetNumberOfProjectiles(numberOfProjectiles)
						.SetWeapon().AllEqual(weapon)
						.SetOffsets().None()
						.SetAngles().Sequential(-90, 90, 180)
						.SetSpeeds().SequentialPerLayer(1f, 0.2f)
						.SetLifetimes().SequentialPerLayer(1f, 0.25f)
						.Build();
			}
			
			Debug.LogError("Selected pattern ´" + pattern + "´ not defined in the Projectile Pattern Factory.");
			return null;
		}
	}
}
