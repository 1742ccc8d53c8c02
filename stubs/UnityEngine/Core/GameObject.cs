// Stand-in for the UnityEngine API: GameObject.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> _components = new List<Component>();
		internal Transform _transform;
		internal bool _activeSelf = true;
		internal bool _isAsset;
		internal SceneSlot _scene;
		internal long _seq;
		private string _tag = "Untagged";
		private int _layer;

		public GameObject()
			: this("New Game Object")
		{
		}

		public GameObject(string name)
			: this(name, false)
		{
		}

		internal GameObject(string name, bool isAsset)
		{
			this.name = name;
			_isAsset = isAsset;
			Lifecycle.RegisterGameObject(this);
			var t = new Transform();
			Lifecycle.Attach(this, t);
		}

		public Transform transform
		{
			get { return _transform; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return _activeSelf; }
		}

		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = _transform; !(t is null); t = t._parent)
				{
					if (!t._gameObject._activeSelf)
						return false;
				}
				return true;
			}
		}

		public void SetActive(bool value)
		{
			if (_activeSelf == value)
				return;
			bool before = activeInHierarchy;
			_activeSelf = value;
			if (before != activeInHierarchy)
				Lifecycle.HierarchyActiveChanged(this, !before);
		}

		public string tag
		{
			get { return _tag; }
			// Any string is stored here, and null becomes an empty string, whereas Unity throws
			// for a tag that is not defined in the project's tag list.
			set { _tag = value ?? string.Empty; }
		}

		public int layer
		{
			get { return _layer; }
			set
			{
				if (value < 0 || value > 31)
				{
					Debug.LogError("A game object can only be in one layer. The layer needs to be in the range [0...31]");
					return;
				}
				_layer = value;
			}
		}

		public T GetComponent<T>()
		{
			foreach (Component c in _components)
			{
				if (c is T match)
					return match;
			}
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			var result = new List<T>();
			foreach (Component c in _components)
			{
				if (c is T match)
					result.Add(match);
			}
			return result.ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			return GetComponentInChildren<T>(false);
		}

		public T GetComponentInChildren<T>(bool includeInactive)
		{
			var result = new List<T>();
			CollectInChildren(this, includeInactive, result, true);
			return result.Count > 0 ? result[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>()
		{
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			var result = new List<T>();
			CollectInChildren(this, includeInactive, result, false);
			return result.ToArray();
		}

		private static bool CollectInChildren<T>(GameObject go, bool includeInactive, List<T> result, bool firstOnly)
		{
			if (!includeInactive && !go.activeInHierarchy)
				return false;
			foreach (Component c in go._components)
			{
				if (c is T match)
				{
					result.Add(match);
					if (firstOnly)
						return true;
				}
			}
			foreach (Transform child in go._transform._children.ToArray())
			{
				if (CollectInChildren(child._gameObject, includeInactive, result, firstOnly))
					return true;
			}
			return false;
		}

		public T GetComponentInParent<T>()
		{
			for (Transform t = _transform; !(t is null); t = t._parent)
			{
				GameObject go = t._gameObject;
				if (!go.activeInHierarchy)
					continue;
				T found = go.GetComponent<T>();
				if (found != null)
					return found;
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)Lifecycle.AddComponent(this, typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			return Lifecycle.AddComponent(this, componentType);
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Lifecycle.SceneObjects())
			{
				// Only an exact name match on an active object counts here; Unity's Find also
				// treats a name containing '/' as a path through the hierarchy.
				if (go.name == name && go.activeInHierarchy)
					return go;
			}
			return null;
		}
	}
}
