// Stand-in for the UnityEngine API: Component, the base of everything attached to a GameObject.
namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject _gameObject;
		internal long _seq;
		internal bool _awoken;
		internal bool _started;
		internal bool _live;

		public Component()
		{
		}

		public Transform transform
		{
			get { return _gameObject is null ? null : _gameObject.transform; }
		}

		public GameObject gameObject
		{
			get { return _gameObject; }
		}

		public string tag
		{
			get { return _gameObject.tag; }
			set { _gameObject.tag = value; }
		}

		public T GetComponent<T>()
		{
			return _gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>()
		{
			return _gameObject.GetComponents<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return _gameObject.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return _gameObject.GetComponentsInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			return _gameObject.GetComponentsInChildren<T>(includeInactive);
		}

		public T GetComponentInParent<T>()
		{
			return _gameObject.GetComponentInParent<T>();
		}

		// Whether the component takes part in the enable/disable cycle (Behaviours only, and
		// components whose enabled flag the engine tracks).
		internal virtual bool EnabledFlag
		{
			get { return true; }
		}

		// True while the engine considers the component enabled and active (OnEnable sent, no OnDisable since).
		internal bool _enabledActive;

		// Engine-side hooks for stand-in components; scripts never see them.
		internal virtual void EngineAwake()
		{
		}

		internal virtual void EngineEnable()
		{
		}

		internal virtual void EngineDisable()
		{
		}

		internal virtual void EngineDestroy()
		{
		}

		// Copies the engine data of a stand-in component when its GameObject is cloned.
		// The default copies the fields declared by stand-in types (see Cloner).
		internal virtual void EngineCopyFrom(Component original, System.Func<Object, Object> remap)
		{
			Cloner.CopyEngineFields(original, this, remap);
		}
	}
}
