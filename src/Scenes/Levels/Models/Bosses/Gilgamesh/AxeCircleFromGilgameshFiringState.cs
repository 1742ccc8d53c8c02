/*
 * Fires a ring of Gilgamesh axe projectiles centered on the boss, through the circle routine in
 * CircleIncenterFiringStateBase with fixed settings.
 */
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh
{
	public class AxeCircleFromGilgameshFiringState : CircleIncenterFiringStateBase
	{
		public AxeCircleFromGilgameshFiringState()
		{
			// Quantity 4 gives one shot per quarter, at base angles 0, 90, 180 and 270 degrees.
			Quantity = 4;
			Delay = .02f;
			Radius = 1f;
			Rotations = 1;
		}

		protected override Vector2 GetCenter()
		{
			return Gilgamesh.GilgameshView.transform.position;
		}

		protected override Weapon GetWeapon()
		{
			return WeaponsModuleView.WeaponController.GetNewWeapon(GilgameshWeapons.GilgameshAxe.ToString());
		}
	}
}
