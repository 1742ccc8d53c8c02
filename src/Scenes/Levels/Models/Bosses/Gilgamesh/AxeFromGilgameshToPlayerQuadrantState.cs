/*
 * Fires Gilgamesh axes in fans from the boss toward the player's side: two cycles of three shots
 * each, two seconds apart, through WeaponFromGilgameshToPlayerQuadrantStateBase.
 */
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh
{
	public class AxeFromGilgameshToPlayerQuadrantState : WeaponFromGilgameshToPlayerQuadrantStateBase
	{
		public AxeFromGilgameshToPlayerQuadrantState()
		{
			QuantityPerCycle = 3;
			DelayInCycle = .02f;
			Radius = 1f;
			CycleCount = 2;
			CycleDelay = 2;
		}
		protected override Weapon GetWeapon()
		{
			return WeaponsModuleView.WeaponController.GetNewWeapon(GilgameshWeapons.GilgameshAxe.ToString());
		}
	}
}
