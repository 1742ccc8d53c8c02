/*
 * Maps a shake preset to its settings and gives a camera a shaking component, adding one on first
 * request and reusing it afterwards.
 */
namespace Assets.Scripts.System.Behaviours
{
	using Assets.Scripts.System.Models;
	using Assets.Scripts.Unity.Helpers;
	using UnityEngine;

	public static class CamShakeHelpers
	{
		public enum CamShakePresets
		{
			Manual,
			Small,
			Medium,
			Big,
			Huge
		}

		public static CamShakeConfig GetPreset(CamShakePresets presets)
		{
			switch (presets)
			{
				case CamShakePresets.Small:
					return Small;
				case CamShakePresets.Medium:
					return Medium;
				case CamShakePresets.Big:
					return Big;
				case CamShakePresets.Huge:
					return Huge;
				// Manual, and any value not listed, falls back to Small, so callers wanting their
				// own settings must not call this.
				default:
					return Small;
			}
		}

		/// <summary>
		/// Each read builds a new config.
		/// </summary>
		public static CamShakeConfig Small => new CamShakeConfig(0.2f, 0.075f);
		public static CamShakeConfig Medium => new CamShakeConfig(0.5f, 0.1f);
		public static CamShakeConfig Big => new CamShakeConfig(0.8f, 0.125f);
		public static CamShakeConfig Huge => new CamShakeConfig(1.0f, 0.15f);

		public static IShakingBehaviour GetShakingBehaviour(this Camera mainCamera)
		{
			return mainCamera.gameObject.GetOrAddComponent<ShakingBehaviour>();
		}
	}
}
