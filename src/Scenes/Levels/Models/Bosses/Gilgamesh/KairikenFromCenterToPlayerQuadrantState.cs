/*
 * Fires Gilgamesh Kairiken fans from the screen center toward the player's quadrant, in four
 * cycles three seconds apart. Each cycle reads the player's position again, so the fan follows the
 * player from one cycle to the next.
 */
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Unity.Helpers;
using System.Collections;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh
{
	public class KairikenFromCenterToPlayerQuadrantState : GilgameshWeaponModuleStateBase
	{
		private int _quantityPerQuadrant = 5;
		private float _delay = 0.1f;
		private float _radius = 1f;
		private int _cycleCount = 4;
		private float _cycleDelay = 3f;

		public override IEnumerator Activate()
		{
			Weapon weapon = WeaponsModuleView.WeaponController.GetNewWeapon(GilgameshWeapons.GilgameshKairiken.ToString());

			yield return WeaponsModuleView.StartCoroutine(FireToPlayerQuadrant(weapon));
		}

		

		IEnumerator FireToPlayerQuadrant(Weapon weapon)
		{
			for (int i = 0; i < _cycleCount; i++)
			{
				FiringConfig firingConf = GetFiringConfigForCenterAndPlayerQuadrant();
				// The fan is started, not awaited: five shots at 0.1 seconds take half a second,
				// well inside the three-second cycle wait.
				WeaponsModuleView.StartCoroutine(FireQuarterCircle(weapon, firingConf.Origin, firingConf.BaseAngle, _quantityPerQuadrant, _delay, _radius));
				yield return new WaitForSeconds(_cycleDelay);
			}
		}
	}
}
