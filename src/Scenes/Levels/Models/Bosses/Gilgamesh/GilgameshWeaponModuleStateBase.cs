/*
 * Shared firing helpers: FireQuarterCircle fans shots around an origin. Three config methods pick
 * that origin and a base angle from the player's position: by quadrant at a screen corner, by
 * quadrant at the screen center, or by diagonal wedge around the boss. _lastPlayerPos is shared
 * state that keeps the last position seen, so patterns can still aim after the player view is
 * gone.
 */
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Unity.Helpers;
using System.Collections;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh
{
	public abstract class GilgameshWeaponModuleStateBase: GilgameshWeaponModuleState
	{
		private Vector3 _lastPlayerPos = Vector3.zero;
		protected IEnumerator FireQuarterCircle(Weapon weapon, Vector2 origin, float baseAngle, int quantityPerQuadrant, float delay, float radius, bool inwards = false)
		{
			// angleStep is an int, so 90 / quantityPerQuadrant truncates. A value of 5 gives 18
			// (shots at 0 to 72), 4 gives 22 (0, 22, 44, 66), and 1 or fewer leaves 0, so a single
			// shot fires at the base angle.
			int angleStep = 0;
			if (quantityPerQuadrant > 1)
			{
				angleStep = 90 / quantityPerQuadrant;
			}

			for (var i = 0; i < quantityPerQuadrant; i++)
			{
				// Each shot sits radius away from origin: Vector3.up is turned by the base angle,
				// then by QuaternionHelpers.AngleAxis2D of the step offset.
				Vector3 position = QuaternionHelpers.AngleAxis2D(i * angleStep) * Quaternion.Euler(0, 0, baseAngle) * Vector3.up * radius + (Vector3)origin;

				float angle = baseAngle + angleStep * i;
				if (inwards)
				{
					// Inwards flips only the projectile's facing; its position on the ring is
					// unchanged.
					angle += 180f;
				}
				WeaponsModuleView.FireProjectile(weapon, position, Quaternion.Euler(0, 0, angle), WeaponsModuleView.gameObject.tag);
				// A wait follows every shot, including the last, so a fan of n shots takes n *
				// delay.
				yield return new WaitForSeconds(delay);
			}
		}

		protected FiringConfig GetFiringConfigForEdgesAndPlayerQuadrant()
		{
			if (Gilgamesh.PlayerView != null)
			{
				_lastPlayerPos = Gilgamesh.PlayerView.transform.position;
			}
			// A point on an axis goes to the first branch it matches, so a player at (0, 0) counts
			// as bottom-right, giving that corner and base angle 0.
			if (_lastPlayerPos.y <= 0 && _lastPlayerPos.x >= 0)
			{
				return new FiringConfig { Origin = ScreenHelpers.BottomRightStaticPoint, BaseAngle = 0 };
			}
			if (_lastPlayerPos.y >= 0 && _lastPlayerPos.x >= 0)
			{
				return new FiringConfig { Origin = ScreenHelpers.TopRightStaticPoint, BaseAngle = 90 };
			}
			if (_lastPlayerPos.y >= 0 && _lastPlayerPos.x <= 0)
			{
				return new FiringConfig { Origin = ScreenHelpers.TopLeftStaticPoint, BaseAngle = 180 };
			}
			if (_lastPlayerPos.y <= 0 && _lastPlayerPos.x <= 0)
			{
				return new FiringConfig { Origin = ScreenHelpers.BottomLeftStaticPoint, BaseAngle = 270 };
			}
			else
			{
				return new FiringConfig { Origin = ScreenHelpers.BottomRightStaticPoint, BaseAngle = 0 };
			}
		}

		protected FiringConfig GetFiringConfigForCenterAndPlayerQuadrant()
		{
            if (Gilgamesh.PlayerView == null)
            {
				// This path only reads _lastPlayerPos; it never updates it, so it depends on the
				// corner or boss method having stored a position earlier.
				return GetFiringConfigFromReference(_lastPlayerPos, Vector2.zero);
            }
			Vector3 reference = Gilgamesh.PlayerView.transform.position;
			return GetFiringConfigFromReference(reference, Vector2.zero);
		}

		/// <summary>
		/// Fires from the boss toward the player's side, falling back to the last stored position
		/// when the player is gone.
		/// </summary>
		protected FiringConfig GetFiringConfigForGilgameshAndPlayer()
		{
			if (Gilgamesh.PlayerView != null)
			{
				_lastPlayerPos = Gilgamesh.PlayerView.transform.position;
			}
			// The reference is the player's offset from the boss, and the fan is centered on the
			// boss itself.
			Vector3 reference = _lastPlayerPos - Gilgamesh.GilgameshView.transform.position;
			return GetFiringConfig45RotFromReference(reference, Gilgamesh.GilgameshView.transform.position);
		}

		private FiringConfig GetFiringConfigFromReference(Vector2 reference, Vector2 origin)
		{
			// Quaternion.Euler(0, 0, BaseAngle) turns up toward the quadrant's first edge: 180
			// points down for bottom-right, 270 points right for top-right, 0 points up for
			// top-left and 90 points left for bottom-left.
			if (reference.y <= 0 && reference.x >= 0)
			{
				return new FiringConfig { Origin = origin, BaseAngle = 180 };
			}
			if (reference.y >= 0 && reference.x >= 0)
			{
				return new FiringConfig { Origin = origin, BaseAngle = 270 };
			}
			if (reference.y >= 0 && reference.x <= 0)
			{
				return new FiringConfig { Origin = origin, BaseAngle = 0 };
			}
			if (reference.y <= 0 && reference.x <= 0)
			{
				return new FiringConfig { Origin = origin, BaseAngle = 90 };
			}
			else
			{
				return new FiringConfig { Origin = origin, BaseAngle = 180 };
			}
		}

		private FiringConfig GetFiringConfig45RotFromReference(Vector2 reference, Vector2 origin)
		{
			// The diagonals y = x and y = -x split the plane into wedges: right gives 225, top
			// 315, left 45 and bottom 135. A player straight right of the boss, with reference (3,
			// 0), passes the first test and gets 225; a zero reference also lands there.
			if (reference.y <= reference.x && reference.y >= -reference.x)
			{
				return new FiringConfig { Origin = origin, BaseAngle = 225 };
			}
			if (reference.y >= reference.x && reference.y >= -reference.x)
			{
				return new FiringConfig { Origin = origin, BaseAngle = 315 };
			}
			if (reference.y >= reference.x && reference.y <= -reference.x)
			{
				return new FiringConfig { Origin = origin, BaseAngle = 45 };
			}
			if (reference.y <= reference.x && reference.y <= -reference.x)
			{
				return new FiringConfig { Origin = origin, BaseAngle = 135 };
			}
			else
			{
				return new FiringConfig { Origin = origin, BaseAngle = 180 };
			}
		}
		/// <summary>
		/// Pairs an origin with the base angle that is handed to FireQuarterCircle.
		/// </summary>
		protected class FiringConfig
		{
			public Vector2 Origin { get; set; }
			public int BaseAngle { get; set; }
		}
	}
}
