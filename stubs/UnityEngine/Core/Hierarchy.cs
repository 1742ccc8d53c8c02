// Stand-in for the UnityEngine API: parenting and sibling order of transforms.
using System.Collections.Generic;

namespace UnityEngine
{
	internal static class Hierarchy
	{
		internal static Transform RootOf(Transform t)
		{
			while (!(t._parent is null))
				t = t._parent;
			return t;
		}

		internal static void SetParent(Transform t, Transform parent, bool worldPositionStays)
		{
			if (!(parent is null) && parent._destroyed)
				parent = null;
			if (ReferenceEquals(t._parent, parent))
				return;
			for (Transform p = parent; !(p is null); p = p._parent)
			{
				if (ReferenceEquals(p, t))
				{
					Debug.LogError("Cannot make a transform a child of itself or of one of its children.");
					return;
				}
			}
			GameObject go = t._gameObject;
			bool wasActive = go.activeInHierarchy;
			Vector3 worldPosition = t.position;
			Quaternion worldRotation = t.rotation;
			Vector3 worldScale = t.lossyScale;
			SceneSlot scene = RootOf(t)._gameObject._scene;

			if (!(t._parent is null))
				t._parent._children.Remove(t);
			t._parent = parent;
			if (parent is null)
			{
				go._scene = scene;
				Lifecycle.s_gameObjects.Remove(go);
				if (!go._isAsset && !go._destroyed)
					Lifecycle.s_gameObjects.Add(go);
			}
			else
			{
				parent._children.Add(t);
			}

			if (worldPositionStays)
			{
				t.position = worldPosition;
				t.rotation = worldRotation;
				if (parent is null)
				{
					t._localScale = worldScale;
				}
				else
				{
					Vector3 ps = parent.lossyScale;
					t._localScale = new Vector3(Transform.Divide(worldScale.x, ps.x), Transform.Divide(worldScale.y, ps.y), Transform.Divide(worldScale.z, ps.z));
				}
			}

			bool nowActive = go.activeInHierarchy;
			if (wasActive != nowActive)
				Lifecycle.HierarchyActiveChanged(go, nowActive);
		}

		private static List<GameObject> Roots(GameObject of)
		{
			var roots = new List<GameObject>();
			foreach (GameObject go in Lifecycle.s_gameObjects)
			{
				if (!go._destroyed && go._transform._parent is null && ReferenceEquals(go._scene, of._scene))
					roots.Add(go);
			}
			return roots;
		}

		internal static int GetSiblingIndex(Transform t)
		{
			if (!(t._parent is null))
				return t._parent._children.IndexOf(t);
			if (t._gameObject._isAsset)
				return 0;
			return System.Math.Max(0, Roots(t._gameObject).IndexOf(t._gameObject));
		}

		internal static void SetSiblingIndex(Transform t, int index)
		{
			if (!(t._parent is null))
			{
				List<Transform> siblings = t._parent._children;
				siblings.Remove(t);
				siblings.Insert(System.Math.Max(0, System.Math.Min(index, siblings.Count)), t);
				return;
			}
			GameObject go = t._gameObject;
			if (go._isAsset)
				return;
			List<GameObject> roots = Roots(go);
			roots.Remove(go);
			index = System.Math.Max(0, System.Math.Min(index, roots.Count));
			Lifecycle.s_gameObjects.Remove(go);
			int at = index < roots.Count ? Lifecycle.s_gameObjects.IndexOf(roots[index]) : Lifecycle.s_gameObjects.Count;
			Lifecycle.s_gameObjects.Insert(at, go);
		}
	}
}
