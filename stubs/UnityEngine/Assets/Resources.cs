// Stand-in for the UnityEngine API: Resources, serving text assets from the Resources folder beside the build
// and blank placeholders (or host-registered assets) for everything else.
namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load(string path)
		{
			return ResourceStore.Load(path, typeof(Object));
		}

		public static T Load<T>(string path) where T : Object
		{
			return ResourceStore.Load(path, typeof(T)) as T;
		}

		public static T[] LoadAll<T>(string path) where T : Object
		{
			Object[] found = ResourceStore.LoadAll(path, typeof(T));
			var result = new T[found.Length];
			for (int i = 0; i < found.Length; i++)
				result[i] = (T)found[i];
			return result;
		}
	}
}
