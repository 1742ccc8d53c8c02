// Stand-in for the UnityEngine API: the host's side of Resources (root folder, registered assets).
namespace UnityEngine.StandIn
{
	public static class StandInResources
	{
		// The folder text assets are read from; by default "Resources" beside the build output.
		public static string Root
		{
			get { return ResourceStore.Root; }
			set { ResourceStore.Root = value; }
		}

		// Resources.Load/LoadAll return this asset for the path (without extension) before any placeholder.
		public static void Register(string path, Object asset)
		{
			if (asset is null)
				throw new System.ArgumentNullException("asset");
			if (asset is GameObject go && !go._isAsset)
				throw new System.ArgumentException("Register a prefab made with CreatePrefab, not a scene object.");
			ResourceStore.Register(path, asset);
		}

		// A prefab: an inactive-in-scene GameObject that never receives messages; add components to it and register it.
		public static GameObject CreatePrefab(string name)
		{
			return new GameObject(name, true);
		}

		// A sprite of the given size in world units (its bounds are centred on the origin).
		public static Sprite CreateSprite(string name, Vector2 size)
		{
			return new Sprite(name, size);
		}

		// A loaded audio clip; AudioServiceView reads the clip names.
		public static AudioClip CreateAudioClip(string name)
		{
			return new AudioClip(name);
		}

		// A child of a prefab, itself part of the prefab.
		public static GameObject CreatePrefabChild(GameObject parent, string name)
		{
			var child = new GameObject(name, true);
			child.transform.SetParent(parent.transform, false);
			return child;
		}
	}
}
