/*
 * Fires a weapon in a full circle split into four quarter fans around a center chosen by the
 * subclass. Activate fetches the weapon once, then runs Rotations cycles in turn. Each cycle fires
 * the 0, 90, 180 and 270 degree quarters through FireQuarterCircle and waits for each quarter to
 * finish before starting the next.
 */
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Unity.Helpers;
using System.Collections;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh
{
	public abstract class CircleIncenterFiringStateBase : GilgameshWeaponModuleStateBase
	{
		protected int Quantity { get; set; }
		protected float Delay { get; set; }
		protected float Radius { get; set; }
		protected bool Inwards { get; set; }
		protected float Rotations { get; set; }
		protected abstract Vector2 GetCenter();
		protected abstract Weapon GetWeapon();

		public override IEnumerator Activate()
		{
			Weapon weapon = GetWeapon();

			yield return WeaponsModuleView.StartCoroutine(FireAll(weapon));
		}

		IEnumerator FireAll(Weapon weapon)
		{
			for (int i = 0; i < Rotations; i++)
			{
				yield return WeaponsModuleView.StartCoroutine(FireCycle(weapon));
			}
		}

		IEnumerator FireCycle(Weapon weapon)
		{
			
			// Quantity / 4 is integer division, so Quantity 18 fires 4 per quarter, 16 shots in
			// all. GetCenter is read again for each quarter, so a moving center shifts the ring
			// between quarters.
			yield return WeaponsModuleView.StartCoroutine(FireQuarterCircle(weapon, GetCenter(), 0, Quantity / 4, Delay, Radius, Inwards));
			yield return WeaponsModuleView.StartCoroutine(FireQuarterCircle(weapon, GetCenter(), 90, Quantity / 4, Delay, Radius, Inwards));
			yield return WeaponsModuleView.StartCoroutine(FireQuarterCircle(weapon, GetCenter(), 180, Quantity / 4, Delay, Radius, Inwards));
			yield return WeaponsModuleView.StartCoroutine(FireQuarterCircle(weapon, GetCenter(), 270, Quantity / 4, Delay, Radius, Inwards));
		}
	}
}
