/*
 * Fires Gilgamesh Sword1 projectiles in straight lines from a screen edge. The base class holds
 * four edge routines, and each lays pairs of shots mirrored across a screen axis, one pair per
 * Delay. The three subclasses start those routines at fixed intervals. A routine is started but
 * not awaited, so only the waits between starts set the timing.
 */
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Unity.Helpers;
using System.Collections;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh
{
	public abstract class Sword1InRowFiringStateBase : GilgameshWeaponModuleState
	{
		protected int Quantity { get; set; }
		protected float Delay { get; set; }

		protected IEnumerator FireLeft(Weapon weapon)
		{
			Vector2 start = ScreenHelpers.BottomRightCloseStaticPoint;
			// Quantity must be above 1, since each step divides by Quantity - 1. The column sits
			// at start.x with a small x drift of 0.05 spread over the steps, and y steps by 2 *
			// start.y / (Quantity - 1) counted from 0, not from start.y. With Quantity 20, i runs
			// from 1 to 10, so the outermost pair sits at 20/19 of start.y and no shot lands on y
			// = 0.
			Vector2 step = new Vector2(0.05f / (Quantity - 1), ((start.y * 2) / (Quantity - 1)));
			
			for (int i = 1; i <= Quantity / 2; ++i)
			{
				Vector2 position = step * i;
				position.x += start.x;
				WeaponsModuleView.FireProjectile(weapon, position, Quaternion.Euler(0, 0, 90), WeaponsModuleView.gameObject.tag);
				// Negating the step mirrors the shot across y = 0 and reverses its small x drift.
				Vector2 position2 = -step * i;
				position2.x += start.x;
				WeaponsModuleView.FireProjectile(weapon, position2, Quaternion.Euler(0, 0, 90), WeaponsModuleView.gameObject.tag);
				yield return new WaitForSeconds(Delay);
			}
		}

		protected IEnumerator FireRight(Weapon weapon)
		{
			// Uses the same column layout as FireLeft, but starts from the bottom-left point and
			// rotates each shot by -90 degrees.
			Vector2 start = ScreenHelpers.BottomLeftCloseStaticPoint;
			Vector2 step = new Vector2(0.05f / (Quantity - 1), ((start.y * 2) / (Quantity - 1)));

			for (int i = 1; i <= Quantity / 2; ++i)
			{
				Vector2 position = step * i;
				position.x += start.x;
				WeaponsModuleView.FireProjectile(weapon, position, Quaternion.Euler(0, 0, -90), WeaponsModuleView.gameObject.tag);
				Vector2 position2 = -step * i;
				position2.x += start.x;
				WeaponsModuleView.FireProjectile(weapon, position2, Quaternion.Euler(0, 0, -90), WeaponsModuleView.gameObject.tag);
				yield return new WaitForSeconds(Delay);
			}
		}

		protected IEnumerator FireDown(Weapon weapon)
		{
			Vector2 start = ScreenHelpers.TopLeftCloseStaticPoint;
			// The roles swap here: x steps by 2 * start.x / (Quantity - 1) from 0, while y stays
			// near start.y with the 0.05 drift, forming a row.
			Vector2 step = new Vector2(((start.x * 2) / (Quantity - 1)), 0.05f / (Quantity - 1));

			for (int i = 1; i <= Quantity / 2; ++i)
			{
				Vector2 position = step * i;
				position.y += start.y;
				WeaponsModuleView.FireProjectile(weapon, position, Quaternion.Euler(0, 0, 180), WeaponsModuleView.gameObject.tag);
				Vector2 position2 = -step * i;
				position2.y += start.y;
				WeaponsModuleView.FireProjectile(weapon, position2, Quaternion.Euler(0, 0, 180), WeaponsModuleView.gameObject.tag);
				yield return new WaitForSeconds(Delay);
			}
		}

		protected IEnumerator FireUp(Weapon weapon)
		{
			// Uses the same row layout as FireDown, but starts from the bottom-left point with no
			// rotation.
			Vector2 start = ScreenHelpers.BottomLeftCloseStaticPoint;
			Vector2 step = new Vector2(((start.x * 2) / (Quantity - 1)), 0.05f / (Quantity - 1));

			for (int i = 1; i <= Quantity / 2; ++i)
			{
				Vector2 position = step * i;
				position.y += start.y;
				WeaponsModuleView.FireProjectile(weapon, position, Quaternion.Euler(0, 0, 0), WeaponsModuleView.gameObject.tag);
				Vector2 position2 = -step * i;
				position2.y += start.y;
				WeaponsModuleView.FireProjectile(weapon, position2, Quaternion.Euler(0, 0, 0), WeaponsModuleView.gameObject.tag);
				yield return new WaitForSeconds(Delay);
			}
		}

		/// <summary>
		/// This is virtual, so a subclass can reuse every pattern with another weapon.
		/// </summary>
		protected virtual Weapon GetWeapon() { return WeaponsModuleView.WeaponController.GetNewWeapon(GilgameshWeapons.GilgameshSword1.ToString()); }
	}

	public class GilgameshSword13HorizontalFiringState : Sword1InRowFiringStateBase
	{
		public GilgameshSword13HorizontalFiringState()
		{
			Quantity = 20;
			Delay = 0.1f;
		}

		public override IEnumerator Activate()
		{
			Weapon weapon = GetWeapon();

			yield return WeaponsModuleView.StartCoroutine(FireAll(weapon));
		}

		IEnumerator FireAll(Weapon weapon)
		{
			// Each burst fires Quantity / 2 pairs, one pair every Delay: here that is 10 pairs
			// over about one second, so the three-second gaps keep the bursts apart.
			WeaponsModuleView.StartCoroutine(FireLeft(weapon));
			yield return new WaitForSeconds(3);
			WeaponsModuleView.StartCoroutine(FireRight(weapon));
			yield return new WaitForSeconds(3);
			WeaponsModuleView.StartCoroutine(FireLeft(weapon));
			yield return new WaitForSeconds(3);
			// No wait follows FireUp, so Activate returns while this last burst is still firing.
			WeaponsModuleView.StartCoroutine(FireUp(weapon));
		}
	}

	public class GilgameshSword1HorizontalThenVerticalFiringState : Sword1InRowFiringStateBase
	{
		public GilgameshSword1HorizontalThenVerticalFiringState()
		{
			Quantity = 20;
			Delay = 0.1f;
		}

		public override IEnumerator Activate()
		{
			Weapon weapon = GetWeapon();

			yield return WeaponsModuleView.StartCoroutine(FireAll(weapon));
		}

		IEnumerator FireAll(Weapon weapon)
		{
			WeaponsModuleView.StartCoroutine(FireLeft(weapon));
			yield return new WaitForSeconds(3);
			WeaponsModuleView.StartCoroutine(FireDown(weapon));
			yield return new WaitForSeconds(3);
			WeaponsModuleView.StartCoroutine(FireUp(weapon));
			// This variant ends with a wait, so Activate lasts until its final burst is done.
			yield return new WaitForSeconds(3);
		}
	}

	public class GilgameshSword1AllSidesSlowFiringState : Sword1InRowFiringStateBase
	{
		public GilgameshSword1AllSidesSlowFiringState()
		{
			Quantity = 20;
			Delay = 0.1f;
		}

		public override IEnumerator Activate()
		{
			Weapon weapon = GetWeapon();

			yield return WeaponsModuleView.StartCoroutine(FireAll(weapon));
		}

		IEnumerator FireAll(Weapon weapon)
		{
			WeaponsModuleView.StartCoroutine(FireLeft(weapon));
			// These two-second gaps are still longer than the roughly one-second burst.
			yield return new WaitForSeconds(2f);
			WeaponsModuleView.StartCoroutine(FireDown(weapon));
			yield return new WaitForSeconds(2f);
			WeaponsModuleView.StartCoroutine(FireRight(weapon));
			yield return new WaitForSeconds(2f);
			WeaponsModuleView.StartCoroutine(FireUp(weapon));
		}
	}
}
