// Stand-in for the UnityEngine API: scene membership of objects, the host's scene table and pending loads.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	internal sealed class SceneSlot
	{
		internal readonly string Name;

		internal SceneSlot(string name)
		{
			Name = name;
		}
	}

	internal static class SceneRegistry
	{
		private struct PendingOperation
		{
			internal bool Unload;
			internal string Name;
			internal LoadSceneMode Mode;
			internal AsyncOperation Operation;
		}

		internal static readonly Dictionary<string, Action> s_table = new Dictionary<string, Action>();
		internal static Action<string> s_fallback;
		private static readonly SceneSlot s_persistent = new SceneSlot("DontDestroyOnLoad");
		private static readonly List<SceneSlot> s_loaded = new List<SceneSlot>();
		private static readonly List<PendingOperation> s_pending = new List<PendingOperation>();
		private static SceneSlot s_active = new SceneSlot(string.Empty);
		private static SceneSlot s_building;

		internal static void Reset()
		{
			s_table.Clear();
			s_fallback = null;
			s_loaded.Clear();
			s_pending.Clear();
			s_active = new SceneSlot(string.Empty);
			s_building = null;
		}

		internal static SceneSlot SceneForNewObject()
		{
			return s_building ?? s_active;
		}

		internal static string ActiveSceneName
		{
			get { return s_active.Name; }
		}

		internal static List<string> LoadedSceneNames()
		{
			var names = new List<string>();
			foreach (SceneSlot slot in s_loaded)
				names.Add(slot.Name);
			return names;
		}

		internal static void KeepOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (target is Component c)
				go = c._gameObject;
			if (!Object.IsAlive(go) || go._isAsset)
				return;
			// This stub moves the whole hierarchy's root to the persistent scene; Unity only
			// accepts a root object or a component on one and warns for a child.
			Hierarchy.RootOf(go._transform)._gameObject._scene = s_persistent;
		}

		private static bool Exists(string name)
		{
			return name != null && (s_table.ContainsKey(name) || s_fallback != null);
		}

		internal static AsyncOperation RequestLoad(string name, LoadSceneMode mode)
		{
			var operation = new AsyncOperation();
			if (!Exists(name))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				operation._isDone = true;
				return operation;
			}
			s_pending.Add(new PendingOperation { Name = name, Mode = mode, Operation = operation });
			return operation;
		}

		internal static bool RequestUnload(string name)
		{
			bool loaded = s_loaded.Exists(s => s.Name == name);
			if (loaded)
				s_pending.Add(new PendingOperation { Unload = true, Name = name });
			return loaded;
		}

		// Runs the loads and unloads requested during the frame (end of frame).
		internal static void ProcessPending()
		{
			while (s_pending.Count > 0)
			{
				PendingOperation[] operations = s_pending.ToArray();
				s_pending.Clear();
				foreach (PendingOperation operation in operations)
				{
					if (operation.Unload)
						UnloadNow(operation.Name);
					else
						LoadNow(operation.Name, operation.Mode, operation.Operation);
				}
			}
		}

		internal static void LoadNow(string name, LoadSceneMode mode, AsyncOperation operation)
		{
			if (!Exists(name))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				if (operation != null)
					operation._isDone = true;
				return;
			}
			var slot = new SceneSlot(name);
			if (mode == LoadSceneMode.Single)
			{
				foreach (GameObject go in Lifecycle.s_gameObjects.ToArray())
				{
					if (!go._destroyed && go._transform._parent is null && !ReferenceEquals(go._scene, s_persistent))
						Lifecycle.DestroyNow(go);
				}
				Lifecycle.ProcessDestroys();
				s_loaded.Clear();
				s_active = slot;
			}
			s_loaded.Add(slot);
			SceneSlot previous = s_building;
			s_building = slot;
			try
			{
				if (s_table.TryGetValue(name, out Action build))
					build();
				else
					s_fallback(name);
			}
			catch (Exception e)
			{
				Messages.Report(e);
			}
			finally
			{
				s_building = previous;
				if (operation != null)
					operation._isDone = true;
			}
		}

		private static void UnloadNow(string name)
		{
			SceneSlot slot = s_loaded.Find(s => s.Name == name);
			if (slot == null)
				return;
			foreach (GameObject go in Lifecycle.s_gameObjects.ToArray())
			{
				if (!go._destroyed && go._transform._parent is null && ReferenceEquals(go._scene, slot))
					Lifecycle.DestroyNow(go);
			}
			Lifecycle.ProcessDestroys();
			s_loaded.Remove(slot);
		}
	}
}
