/*
 * Runs two Kairiken fan patterns at once: one from the screen corner in the player's quadrant and
 * one from the screen center toward that quadrant. Each runs four cycles, 2.5 seconds apart.
 */
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Unity.Helpers;
using System.Collections;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh
{
	public class KairikenFromCornerAndCenterToPlayerQuadrantState : GilgameshWeaponModuleStateBase
	{
		private int _quantityPerQuadrant = 3;
		private float _delay = 0.1f;
		private float _radius = 1f;
		private int _cycleCount = 4;
		private float _cycleDelay = 2.5f;

		public override IEnumerator Activate()
		{
			Weapon weapon = WeaponsModuleView.WeaponController.GetNewWeapon(GilgameshWeapons.GilgameshKairiken.ToString());

			// This loop is started without waiting, so both loops run side by side. Activate ends
			// when the center loop does, and since the loops have equal cycle settings they finish
			// together.
			WeaponsModuleView.StartCoroutine(FireToPlayerQuadrantFromCorner(weapon));
			yield return WeaponsModuleView.StartCoroutine(FireToPlayerQuadrantFromCenter(weapon));
		}

		IEnumerator FireToPlayerQuadrantFromCorner(Weapon weapon)
		{
			for (int i = 0; i < _cycleCount; i++)
			{
				FiringConfig firingConf = GetFiringConfigForEdgesAndPlayerQuadrant();
				WeaponsModuleView.StartCoroutine(FireQuarterCircle(weapon, firingConf.Origin, firingConf.BaseAngle, _quantityPerQuadrant, _delay, _radius));
				yield return new WaitForSeconds(_cycleDelay);
			}
		}

		IEnumerator FireToPlayerQuadrantFromCenter(Weapon weapon)
		{
			for (int i = 0; i < _cycleCount; i++)
			{
				// The corner loop refreshes the shared _lastPlayerPos each cycle, and this center
				// lookup falls back on that value once the player view is gone.
				FiringConfig firingConf = GetFiringConfigForCenterAndPlayerQuadrant();
				WeaponsModuleView.StartCoroutine(FireQuarterCircle(weapon, firingConf.Origin, firingConf.BaseAngle, _quantityPerQuadrant, _delay, _radius));
				yield return new WaitForSeconds(_cycleDelay);
			}
		}
	}
}
