// Stand-in for the UnityEngine API: engine-side bookkeeping of objects, components and their messages.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Lifecycle
	{
		private static long s_seq;
		internal static readonly List<GameObject> s_gameObjects = new List<GameObject>();
		internal static readonly List<Component> s_components = new List<Component>();
		private static readonly List<Object> s_destroyQueue = new List<Object>();
		private static readonly List<KeyValuePair<Object, double>> s_timedDestroys = new List<KeyValuePair<Object, double>>();
		private static bool s_needsCompaction;

		private static readonly HashSet<string> s_rectTransformTypes = new HashSet<string>
		{
			"UnityEngine.UI.Image", "UnityEngine.UI.Text", "UnityEngine.Canvas", "UnityEngine.UI.ScrollRect"
		};

		internal static void Reset()
		{
			s_gameObjects.Clear();
			s_components.Clear();
			Camera.s_live.Clear();
			s_destroyQueue.Clear();
			s_timedDestroys.Clear();
			s_needsCompaction = false;
		}

		internal static IEnumerable<GameObject> SceneObjects()
		{
			foreach (GameObject go in s_gameObjects.ToArray())
			{
				if (!go._destroyed)
					yield return go;
			}
		}

		// Live scene components of a type, in creation order (for stand-in components' own frame work).
		internal static List<T> LiveComponents<T>() where T : Component
		{
			var result = new List<T>();
			foreach (Component c in s_components)
			{
				if (c is T t && !c._destroyed)
					result.Add(t);
			}
			return result;
		}

		internal static void RegisterGameObject(GameObject go)
		{
			go._seq = ++s_seq;
			if (go._isAsset)
				return;
			go._scene = SceneRegistry.SceneForNewObject();
			s_gameObjects.Add(go);
		}

		internal static void Attach(GameObject go, Component component)
		{
			component._gameObject = go;
			component._seq = ++s_seq;
			if (component is Transform t)
			{
				go._transform = t;
				go._components.Insert(0, t);
			}
			else
			{
				go._components.Add(component);
			}
			if (!go._isAsset)
			{
				component._live = true;
				s_components.Add(component);
				if (component is Camera camera)
					Camera.s_live.Add(camera);
			}
		}

		internal static Component Construct(Type type)
		{
			ConstructorInfo chosen = null;
			foreach (ConstructorInfo ctor in type.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				ParameterInfo[] ps = ctor.GetParameters();
				if (ps.Length == 0)
				{
					chosen = ctor;
					break;
				}
				if (chosen == null && Array.TrueForAll(ps, p => p.IsOptional))
					chosen = ctor;
			}
			if (chosen == null)
				throw new ArgumentException("The component type " + type.FullName + " has no parameterless constructor.");
			ParameterInfo[] parameters = chosen.GetParameters();
			var args = new object[parameters.Length];
			for (int i = 0; i < parameters.Length; i++)
				args[i] = parameters[i].HasDefaultValue ? parameters[i].DefaultValue : Type.Missing;
			return (Component)chosen.Invoke(BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		internal static Component AddComponent(GameObject go, Type type)
		{
			if (type == null)
				throw new ArgumentNullException("componentType");
			if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type.IsInterface)
			{
				Debug.LogError("AddComponent asking for invalid type " + type.FullName);
				return null;
			}
			if (!IsAlive(go))
				throw new InvalidOperationException("The object of type 'GameObject' has been destroyed but you are still trying to access it.");
			if (typeof(Transform).IsAssignableFrom(type))
			{
				if (type == typeof(RectTransform) && !(go._transform is RectTransform))
				{
					SwapToRectTransform(go);
					return go._transform;
				}
				return go._transform;
			}

			Component component = Construct(type);
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				// Only the first type of each RequireComponent is read and added here, while
				// Unity's attribute can name up to three types and adds each of them.
				Type required = req.m_Type0;
				if (required == null || required.IsAbstract || required.IsInterface || HasComponent(go, required))
					continue;
				AddComponent(go, required);
			}
			Attach(go, component);
			if (NeedsRectTransform(type) && !(go._transform is RectTransform))
				SwapToRectTransform(go);
			if (!go._isAsset && go.activeInHierarchy)
				Activate(component);
			return component;
		}

		private static bool IsAlive(Object o)
		{
			return !(o is null) && !o._destroyed;
		}

		private static bool HasComponent(GameObject go, Type type)
		{
			foreach (Component c in go._components)
			{
				if (type.IsInstanceOfType(c))
					return true;
			}
			return false;
		}

		private static bool NeedsRectTransform(Type type)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				if (s_rectTransformTypes.Contains(t.FullName))
					return true;
			}
			return false;
		}

		internal static void SwapToRectTransform(GameObject go)
		{
			Transform old = go._transform;
			var rect = new RectTransform();
			rect._gameObject = go;
			rect._seq = old._seq;
			rect._live = old._live;
			rect._parent = old._parent;
			rect._localPosition = old._localPosition;
			rect._localRotation = old._localRotation;
			rect._localScale = old._localScale;
			foreach (Transform child in old._children)
			{
				child._parent = rect;
				rect._children.Add(child);
			}
			old._children.Clear();
			if (!(old._parent is null))
			{
				int index = old._parent._children.IndexOf(old);
				old._parent._children[index] = rect;
			}
			go._components[go._components.IndexOf(old)] = rect;
			go._transform = rect;
			int liveIndex = s_components.IndexOf(old);
			if (liveIndex >= 0)
				s_components[liveIndex] = rect;
			old._gameObject = null;
			old._destroyed = true;
		}

		// Awake (once) then OnEnable for a component whose GameObject is active in the hierarchy.
		internal static void Activate(Component c)
		{
			if (!c._live || c._destroyed)
				return;
			if (!c._awoken)
			{
				c._awoken = true;
				Invoke(c.EngineAwake);
				Messages.Send(c, "Awake");
			}
			RefreshEnabled(c);
		}

		internal static void RefreshEnabled(Component c)
		{
			if (!c._live || c._destroyed || c._gameObject is null)
				return;
			bool active = c._gameObject.activeInHierarchy;
			if (active && !c._awoken)
			{
				Activate(c);
				return;
			}
			bool shouldBe = active && c.EnabledFlag;
			if (shouldBe && !c._enabledActive)
			{
				c._enabledActive = true;
				Invoke(c.EngineEnable);
				Messages.Send(c, "OnEnable");
			}
			else if (!shouldBe && c._enabledActive)
			{
				Disable(c);
			}
		}

		private static void Disable(Component c)
		{
			c._enabledActive = false;
			Invoke(c.EngineDisable);
			Messages.Send(c, "OnDisable");
		}

		private static void Invoke(Action hook)
		{
			try
			{
				hook();
			}
			catch (Exception e)
			{
				Messages.Report(e);
			}
		}

		internal static void HierarchyActiveChanged(GameObject root, bool nowActive)
		{
			if (root._isAsset)
				return;
			var affected = new List<GameObject>();
			CollectAffected(root, affected);
			foreach (GameObject go in affected)
			{
				foreach (Component c in go._components.ToArray())
				{
					if (nowActive)
					{
						if (go.activeInHierarchy)
							Activate(c);
					}
					else
					{
						if (c._enabledActive && !go.activeInHierarchy)
							Disable(c);
						if (c is MonoBehaviour mb)
							Coroutines.StopOwnedBy(mb);
					}
				}
			}
		}

		private static void CollectAffected(GameObject go, List<GameObject> result)
		{
			result.Add(go);
			foreach (Transform child in go._transform._children.ToArray())
			{
				if (child._gameObject._activeSelf)
					CollectAffected(child._gameObject, result);
			}
		}

		internal static void QueueDestroy(Object obj, float t)
		{
			if (!IsAlive(obj))
				return;
			if (t > 0f)
			{
				s_timedDestroys.Add(new KeyValuePair<Object, double>(obj, Time.s_time + t));
				return;
			}
			if (obj._destroyQueued)
				return;
			obj._destroyQueued = true;
			s_destroyQueue.Add(obj);
		}

		internal static void ProcessDestroys()
		{
			for (int i = s_timedDestroys.Count - 1; i >= 0; i--)
			{
				if (Time.s_time >= s_timedDestroys[i].Value - 1e-6)
				{
					Object obj = s_timedDestroys[i].Key;
					s_timedDestroys.RemoveAt(i);
					QueueDestroy(obj, 0f);
				}
			}
			while (s_destroyQueue.Count > 0)
			{
				Object[] batch = s_destroyQueue.ToArray();
				s_destroyQueue.Clear();
				foreach (Object obj in batch)
					DestroyNow(obj);
			}
			Compact();
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj is null || obj._destroyed)
				return;
			if (obj is GameObject go)
			{
				DestroyGameObject(go);
			}
			else if (obj is Transform)
			{
				obj._destroyQueued = false;
				Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
			}
			else if (obj is Component c)
			{
				DestroyComponent(c);
			}
			else
			{
				obj._destroyed = true;
			}
			s_needsCompaction = true;
		}

		private static void DestroyComponent(Component c)
		{
			if (c._enabledActive)
				Disable(c);
			if (c is MonoBehaviour mb)
				Coroutines.StopOwnedBy(mb);
			if (c._awoken)
				Messages.Send(c, "OnDestroy");
			Invoke(c.EngineDestroy);
			if (!(c._gameObject is null))
				c._gameObject._components.Remove(c);
			c._destroyed = true;
			c._live = false;
		}

		private static void DestroyGameObject(GameObject go)
		{
			var all = new List<GameObject>();
			CollectSubtree(go, all);
			foreach (GameObject g in all)
			{
				foreach (Component c in g._components.ToArray())
				{
					if (c._enabledActive)
						Disable(c);
				}
			}
			foreach (GameObject g in all)
			{
				foreach (Component c in g._components.ToArray())
				{
					if (c is MonoBehaviour mb)
						Coroutines.StopOwnedBy(mb);
					if (c._awoken)
						Messages.Send(c, "OnDestroy");
					Invoke(c.EngineDestroy);
				}
			}
			Transform t = go._transform;
			if (!(t._parent is null))
				t._parent._children.Remove(t);
			foreach (GameObject g in all)
			{
				g._destroyed = true;
				foreach (Component c in g._components)
				{
					c._destroyed = true;
					c._live = false;
				}
			}
		}

		private static void CollectSubtree(GameObject go, List<GameObject> result)
		{
			if (go._destroyed)
				return;
			result.Add(go);
			foreach (Transform child in go._transform._children.ToArray())
				CollectSubtree(child._gameObject, result);
		}

		private static void Compact()
		{
			if (!s_needsCompaction)
				return;
			s_needsCompaction = false;
			s_gameObjects.RemoveAll(g => g._destroyed);
			s_components.RemoveAll(c => c._destroyed);
			Camera.s_live.RemoveAll(c => c._destroyed);
		}
	}
}
