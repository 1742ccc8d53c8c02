/*
 * Fires Sword1 rings centered on the player, with three fixed settings. The center falls back to
 * the last seen player position once the player view is gone.
 */
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh
{
	public abstract class Sword1CircleInCenterPlayerFiringStateBase : SwordCircleIncenterFiringStateBase
	{
		/// <summary>
		/// This stays at zero until a player position is first read, so a ring fired before then
		/// centers on the world origin.
		/// </summary>
		private Vector2 _lastPlayerPosition;

		protected override Vector2 GetCenter()
		{
			if (Gilgamesh.PlayerView)
			{
				_lastPlayerPosition = (Vector2)Gilgamesh.PlayerView.transform.position;
				return (Vector2)Gilgamesh.PlayerView.transform.position;
			}
			return _lastPlayerPosition;
		}

	}
	public class Sword1CircleInCenterPlayerFiringState : Sword1CircleInCenterPlayerFiringStateBase
	{
		public Sword1CircleInCenterPlayerFiringState()
		{
			Quantity = 40;
			Delay = .0f;
			Radius = 1.3f;
			Rotations = 1;
		}
	}
	public class Sword1CircleInCenterPlayerInwardsSlowFiringState : Sword1CircleInCenterPlayerFiringStateBase
	{
		public Sword1CircleInCenterPlayerInwardsSlowFiringState()
		{
			// 20 shots make 5 per quarter, 18 degrees apart. At 0.2 seconds each, one cycle takes
			// 4 seconds, and two cycles run.
			Quantity = 20;
			Delay = .2f;
			Radius = 4.5f;
			Rotations = 2;
			Inwards = true;
		}
	}

	public class Sword1CircleInCenterPlayerInwardsFiringState : Sword1CircleInCenterPlayerFiringStateBase
	{
		public Sword1CircleInCenterPlayerInwardsFiringState()
		{
			Quantity = 40;
			Delay = .0f;
			Radius = 8f;
			Rotations = 1;
			Inwards = true;
		}
	}
}
