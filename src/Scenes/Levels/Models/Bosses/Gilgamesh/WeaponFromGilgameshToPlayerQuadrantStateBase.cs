/*
 * Base for fans fired from the boss toward the player's side. Each cycle recomputes the direction,
 * starts FireQuarterCircle without awaiting it, and then waits CycleDelay. The constructor
 * settings of each subclass fully shape the pattern.
 */
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Unity.Helpers;
using System.Collections;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh
{
	public abstract class WeaponFromGilgameshToPlayerQuadrantStateBase: GilgameshWeaponModuleStateBase
	{
		protected int CycleCount { get; set; }
		protected float CycleDelay { get; set; }

		protected int QuantityPerCycle { get; set; }
		protected float DelayInCycle { get; set; }
		protected float Radius { get; set; }
		protected abstract Weapon GetWeapon();

		public override IEnumerator Activate()
		{
			Weapon weapon = GetWeapon();

			yield return WeaponsModuleView.StartCoroutine(FireToPlayerQuadrant(weapon));
		}

		IEnumerator FireToPlayerQuadrant(Weapon weapon)
		{
			for (int i = 0; i < CycleCount; i++)
			{
				// Recomputed each cycle, so the fan follows both the boss and the player.
				FiringConfig firingConf = GetFiringConfigForGilgameshAndPlayer();
				WeaponsModuleView.StartCoroutine(FireQuarterCircle(weapon, firingConf.Origin, firingConf.BaseAngle, QuantityPerCycle, DelayInCycle, Radius));
				yield return new WaitForSeconds(CycleDelay);
			}
		}
	}
}
