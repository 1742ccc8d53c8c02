/*
 * Fires Gilgamesh Kairiken fans from the boss toward the player's side: two cycles of two shots
 * each, two seconds apart. With two shots per fan, the step is 45 degrees.
 */
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh
{
	public class KairikenFromGilgameshToPlayerQuadrantState : WeaponFromGilgameshToPlayerQuadrantStateBase
	{
		public KairikenFromGilgameshToPlayerQuadrantState()
		{
			QuantityPerCycle = 2;
			DelayInCycle = .02f;
			Radius = 1f;
			CycleCount = 2;
			CycleDelay = 2;
		}
		protected override Weapon GetWeapon()
		{
			return WeaponsModuleView.WeaponController.GetNewWeapon(GilgameshWeapons.GilgameshKairiken.ToString());
		}
	}
}
