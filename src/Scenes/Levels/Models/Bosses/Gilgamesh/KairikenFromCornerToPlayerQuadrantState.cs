/*
 * Fires Gilgamesh Kairiken fans from the screen corner in the player's quadrant, in four cycles
 * 2.5 seconds apart. The corner is picked again each cycle from the player's current or last
 * stored position.
 */
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Unity.Helpers;
using System.Collections;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh
{
	public class KairikenFromCornerToPlayerQuadrantState : GilgameshWeaponModuleStateBase
	{
		private int _quantityPerQuadrant = 5;
		private float _delay = 0.1f;
		private float _radius = 1f;
		private int _cycleCount = 4;
		private float _cycleDelay = 2.5f;

		public override IEnumerator Activate()
		{
			Weapon weapon = WeaponsModuleView.WeaponController.GetNewWeapon(GilgameshWeapons.GilgameshKairiken.ToString());

			yield return WeaponsModuleView.StartCoroutine(FireToPlayerQuadrant(weapon));
		}

		IEnumerator FireToPlayerQuadrant(Weapon weapon)
		{
			for (int i = 0; i < _cycleCount; i++)
			{
				FiringConfig firingConf = GetFiringConfigForEdgesAndPlayerQuadrant();
				// The fan is started without waiting; five shots at 0.1 seconds end well before
				// the next cycle begins.
				WeaponsModuleView.StartCoroutine(FireQuarterCircle(weapon, firingConf.Origin, firingConf.BaseAngle, _quantityPerQuadrant, _delay, _radius));
				yield return new WaitForSeconds(_cycleDelay);
			}
		}

	}
}
