/*
 * Turns a cannon pattern name into a ProjectilePattern by driving the builder. Each case sets the
 * count, clones the weapon into every slot, and then sets offsets and angles; some cases also
 * scale speed and lifetime per layer. The builder is cleared first because it is reused across
 * calls. An unknown name logs an error and returns null.
 */
using UnityEngine;
using Assets.Scripts.System.Factories.Weapons.Patterns;
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.System.Factories.Weapons.Patterns.ProjectileFactory
{
    public class CannonPatternFactory : IProjectilePatternFactory {

        ProjectilePatternBuilder patternBuilder = new ProjectilePatternBuilder();

        public ProjectilePattern Get(Weapon weapon, string pattern, int numberOfProjectiles) {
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
				// The step 45 / n uses integer division; for n = 3 the step is 15 and the
				// rotations are 0, 15 and 30.
				case "Lower45Pattern":
					return patternBuilder
						.SetNumberOfProjectiles(numberOfProjectiles)
						.SetWeapon().AllEqual(weapon)
						.SetOffsets().Radial(0f)
						.SetAngles().Sequential(0, 45 / numberOfProjectiles)
						.Build();
				// Same step, starting at 315; for n = 3 the rotations are 315, 330 and 345.
				case "Upper45Pattern":
					return patternBuilder
						.SetNumberOfProjectiles(numberOfProjectiles)
						.SetWeapon().AllEqual(weapon)
						.SetOffsets().Radial(0f)
						.SetAngles().Sequential(315, 45 / numberOfProjectiles)
						.Build();
				// Starts at -(n - 1) with step 3; for n = 3 the rotations are -2, 1 and 4.
				case "ForwardLowAnglePattern":
					return patternBuilder
						.SetNumberOfProjectiles(numberOfProjectiles)
						.SetWeapon().AllEqual(weapon)
						.SetOffsets().Radial(0.5f)
						.SetAngles().Sequential(-(numberOfProjectiles - 1), 3)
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
				// Angles 0 and 180 alternate, with the same per-layer scaling as VerticalLeft.
				case "VerticalRight":
					return patternBuilder
						.SetNumberOfProjectiles(numberOfProjectiles)
						.SetWeapon().AllEqual(weapon)
						.SetOffsets().None()
						.SetAngles().Sequential(0, 180, 180)
						.SetSpeeds().SequentialPerLayer(1f, 0.2f)
						.SetLifetimes().SequentialPerLayer(1f, 0.25f)
						.Build();
				// Every projectile uses rotation 0 and offset 0, with no per-layer scaling.
				case "Forward":
					return patternBuilder
						.SetNumberOfProjectiles(numberOfProjectiles)
						.SetWeapon().AllEqual(weapon)
						.SetOffsets().None()
						.SetAngles().None()
						.Build();
				// Angles -90 and 90 alternate, with the same per-layer scaling as VerticalLeft.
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
			
			Debug.LogError("Selected pattern “" + pattern + "” not defined in the Projectile Pattern Factory.");
			return null;
		}
	}
}
