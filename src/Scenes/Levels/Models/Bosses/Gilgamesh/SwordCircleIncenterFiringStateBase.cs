/*
 * Circle patterns that all fire Sword1: the base class supplies the weapon, and each subclass sets
 * the ring's count, spacing and center, which is either the world origin or the boss.
 */
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh
{
	public abstract class SwordCircleIncenterFiringStateBase : CircleIncenterFiringStateBase
	{
		protected override Weapon GetWeapon()
		{
			return WeaponsModuleView.WeaponController.GetNewWeapon(GilgameshWeapons.GilgameshSword1.ToString());
		}
	}

	public class Sword1CircleInScreenCenterFiringState : SwordCircleIncenterFiringStateBase
	{
		public Sword1CircleInScreenCenterFiringState()
		{
			// 40 shots make 10 per quarter at an even 9 degrees. At 0.03 seconds each, a cycle
			// lasts 1.2 seconds, and two cycles run.
			Quantity = 40;
			Delay = .03f;
			Radius = 0.75f;
			Rotations = 2;
		}

		protected override Vector2 GetCenter()
		{
			return Vector2.zero;
		}
	}

	public class Sword1CircleFromGilgameshFiringState : SwordCircleIncenterFiringStateBase
	{
		public Sword1CircleFromGilgameshFiringState()
		{
			Quantity = 4;
			Delay = .0f;
			Radius = 1f;
			Rotations = 1;
		}

		protected override Vector2 GetCenter()
		{
			return Gilgamesh.GilgameshView.transform.position;
		}
	}

	public class Sword1CircleManyFromGilgameshFiringState : SwordCircleIncenterFiringStateBase
	{
		public Sword1CircleManyFromGilgameshFiringState()
		{
			// 18 / 4 truncates to 4 per quarter, so 16 shots fire, not 18.
			Quantity = 18;
			Delay = .0f;
			Radius = 1f;
			Rotations = 1;
		}

		protected override Vector2 GetCenter()
		{
			return Gilgamesh.GilgameshView.transform.position;
		}
	}

	public class Sword1CircleManyTwiceFromGilgameshFiringState : SwordCircleIncenterFiringStateBase
	{
		public Sword1CircleManyTwiceFromGilgameshFiringState()
		{
			// With 4 per quarter at a 22 degree step, 24 degrees separate the last shot of one
			// quarter from the first shot of the next.
			Quantity = 16;
			Delay = .0f;
			Radius = 1f;
			Rotations = 2;
		}

		protected override Vector2 GetCenter()
		{
			return Gilgamesh.GilgameshView.transform.position;
		}
	}
}
