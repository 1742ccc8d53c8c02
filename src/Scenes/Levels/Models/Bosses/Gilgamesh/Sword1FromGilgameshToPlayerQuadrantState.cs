/*
 * Fires Sword1 fans from the boss toward the player's side: five cycles of four shots each, one
 * second apart, with the step truncated to 22 degrees.
 */
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh
{
	public class Sword1FromGilgameshToPlayerQuadrantState : WeaponFromGilgameshToPlayerQuadrantStateBase
	{
		public Sword1FromGilgameshToPlayerQuadrantState()
		{
			QuantityPerCycle = 4;
			DelayInCycle = .02f;
			Radius = 1f;
			CycleCount = 5;
			CycleDelay = 1;
		}
		protected override Weapon GetWeapon()
		{
			return WeaponsModuleView.WeaponController.GetNewWeapon(GilgameshWeapons.GilgameshSword1.ToString());
		}
	}
}
