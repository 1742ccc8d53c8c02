/*
 * Fires a ring of Gilgamesh Kairiken projectiles around the boss through
 * CircleIncenterFiringStateBase, one shot per quarter.
 */
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh
{
	public class KairikenCircleFromGilgameshFiringState : CircleIncenterFiringStateBase
	{
		public KairikenCircleFromGilgameshFiringState()
		{
			Quantity = 4;
			// With one shot per quarter, Delay 0.2 spaces the four shots 0.2 seconds apart.
			Delay = .2f;
			Radius = 1f;
			Rotations = 1;
		}

		protected override Vector2 GetCenter()
		{
			return Gilgamesh.GilgameshView.transform.position;
		}

		protected override Weapon GetWeapon()
		{
			return WeaponsModuleView.WeaponController.GetNewWeapon(GilgameshWeapons.GilgameshKairiken.ToString());
		}
	}
}
