// Stand-in for the UnityEngine API: LayerMask, over a fixed layer table.
namespace UnityEngine
{
	/// <summary>
	/// Layer names come from the fixed table below, not from the project's settings as in Unity.
	/// </summary>
	public struct LayerMask
	{
		private static readonly string[] s_layers = new string[32];

		static LayerMask()
		{
			s_layers[0] = "Default";
			s_layers[1] = "TransparentFX";
			s_layers[2] = "Ignore Raycast";
			s_layers[4] = "Water";
			s_layers[5] = "UI";
			s_layers[8] = "Player";
			s_layers[9] = "Drones";
			s_layers[10] = "Enemies";
			s_layers[11] = "PlayerDash";
			s_layers[12] = "Projectiles";
			s_layers[13] = "PlayerProjectiles";
			s_layers[14] = "EnemyProjectiles";
			s_layers[15] = "DamageAllProjectiles";
			s_layers[16] = "CollidingProjectiles";
			s_layers[17] = "AreaLimiter";
		}

		public static int NameToLayer(string layerName)
		{
			for (int i = 0; i < s_layers.Length; i++)
			{
				if (s_layers[i] != null && s_layers[i] == layerName)
					return i;
			}
			return -1;
		}

		public static string LayerToName(int layer)
		{
			if (layer < 0 || layer >= s_layers.Length)
				return string.Empty;
			return s_layers[layer] ?? string.Empty;
		}

		public static int GetMask(params string[] layerNames)
		{
			int mask = 0;
			if (layerNames == null)
				return mask;
			foreach (string name in layerNames)
			{
				int layer = NameToLayer(name);
				if (layer != -1)
					mask |= 1 << layer;
			}
			return mask;
		}
	}
}
