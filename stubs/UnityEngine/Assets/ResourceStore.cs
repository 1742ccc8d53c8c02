// Stand-in for the UnityEngine API: the store behind Resources (text files, registered assets, placeholders).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	internal static class ResourceStore
	{
		private static string s_root;
		private static readonly List<KeyValuePair<string, Object>> s_registered = new List<KeyValuePair<string, Object>>();
		private static readonly Dictionary<(string, Type), Object> s_cache = new Dictionary<(string, Type), Object>();

		internal static void Reset()
		{
			s_root = null;
			s_registered.Clear();
			s_cache.Clear();
		}

		internal static string Root
		{
			get { return s_root ?? Path.Combine(AppContext.BaseDirectory, "Resources"); }
			set
			{
				s_root = value;
				s_cache.Clear();
			}
		}

		internal static string Normalize(string path)
		{
			return (path ?? string.Empty).Replace('\\', '/').Trim('/');
		}

		internal static void Register(string path, Object asset)
		{
			path = Normalize(path);
			s_registered.RemoveAll(p => p.Key == path && p.Value.GetType() == asset.GetType());
			s_registered.Add(new KeyValuePair<string, Object>(path, asset));
		}

		private static string LastSegment(string path)
		{
			int slash = path.LastIndexOf('/');
			return slash < 0 ? path : path.Substring(slash + 1);
		}

		internal static Object Load(string path, Type type)
		{
			path = Normalize(path);
			foreach (KeyValuePair<string, Object> pair in s_registered)
			{
				if (pair.Key == path && type.IsInstanceOfType(pair.Value) && Object.IsAlive(pair.Value))
					return pair.Value;
			}
			if (type.IsAssignableFrom(typeof(TextAsset)))
			{
				TextAsset text = LoadText(path);
				if (text != null || type == typeof(TextAsset))
					return text;
			}
			// Unity's Resources.Load gives null for a path with no asset. The stub instead returns
			// a blank placeholder of the requested type, named after the last path segment and
			// cached per path and type, so repeat loads give the same object. It still gives null
			// for component types and for types it cannot construct.
			Type placeholderType = type;
			if (type == typeof(Object))
			{
				placeholderType = typeof(GameObject);
				if (path.StartsWith("Animations/", StringComparison.Ordinal))
					placeholderType = typeof(Object).Assembly.GetType("UnityEngine.RuntimeAnimatorController") ?? typeof(GameObject);
			}
			if (typeof(Component).IsAssignableFrom(placeholderType))
				return null;
			var key = (path, placeholderType);
			if (s_cache.TryGetValue(key, out Object cached) && Object.IsAlive(cached))
				return cached;
			Object placeholder = CreatePlaceholder(placeholderType, LastSegment(path));
			s_cache[key] = placeholder;
			return placeholder;
		}

		private static Object CreatePlaceholder(Type type, string name)
		{
			if (type == typeof(GameObject))
				return new GameObject(name, true);
			if (type.IsAbstract)
				return null;
			ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (ctor == null)
				return null;
			var asset = (Object)ctor.Invoke(null);
			asset.name = name;
			return asset;
		}

		private static TextAsset LoadText(string path)
		{
			var key = (path, typeof(TextAsset));
			if (s_cache.TryGetValue(key, out Object cached))
				return (TextAsset)cached;
			string directory = Path.Combine(Root, Path.GetDirectoryName(path) ?? string.Empty);
			string fileName = Path.GetFileName(path);
			if (fileName.Length == 0 || !Directory.Exists(directory))
				return null;
			string[] matches = Directory.GetFiles(directory, fileName + ".*");
			Array.Sort(matches, StringComparer.Ordinal);
			foreach (string file in matches)
			{
				if (Path.GetFileNameWithoutExtension(file) != fileName || file.EndsWith(".meta", StringComparison.Ordinal))
					continue;
				TextAsset asset = ReadText(file);
				s_cache[key] = asset;
				return asset;
			}
			return null;
		}

		private static TextAsset ReadText(string file)
		{
			string text = File.ReadAllText(file, new UTF8Encoding(false));
			if (text.Length > 0 && text[0] == '\uFEFF')
				text = text.Substring(1);
			return new TextAsset(Path.GetFileNameWithoutExtension(file), text);
		}

		internal static Object[] LoadAll(string folder, Type type)
		{
			folder = Normalize(folder);
			var result = new List<Object>();
			if (type.IsAssignableFrom(typeof(TextAsset)))
			{
				string directory = Path.Combine(Root, folder);
				if (Directory.Exists(directory))
				{
					string[] files = Directory.GetFiles(directory);
					Array.Sort(files, (a, b) => string.CompareOrdinal(Path.GetFileName(a), Path.GetFileName(b)));
					foreach (string file in files)
					{
						if (file.EndsWith(".meta", StringComparison.Ordinal))
							continue;
						string path = folder.Length == 0 ? Path.GetFileNameWithoutExtension(file) : folder + "/" + Path.GetFileNameWithoutExtension(file);
						result.Add(LoadText(path) ?? ReadText(file));
					}
				}
			}
			var registered = new List<KeyValuePair<string, Object>>();
			foreach (KeyValuePair<string, Object> pair in s_registered)
			{
				bool under = folder.Length == 0 || pair.Key.StartsWith(folder + "/", StringComparison.Ordinal);
				if (under && type.IsInstanceOfType(pair.Value) && Object.IsAlive(pair.Value))
					registered.Add(pair);
			}
			registered.Sort((a, b) => string.CompareOrdinal(a.Key, b.Key));
			foreach (KeyValuePair<string, Object> pair in registered)
				result.Add(pair.Value);
			return result.ToArray();
		}
	}
}
