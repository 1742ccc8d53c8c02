// Stand-in for the UnityEngine API: delivery of engine messages (Awake, Update, ...) by reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	internal static class Messages
	{
		private static readonly Dictionary<(Type, string, string), MethodInfo> s_cache = new Dictionary<(Type, string, string), MethodInfo>();
		private static readonly Assembly s_engine = typeof(Object).Assembly;

		internal static bool RethrowExceptions;

		// The most-derived declaration of the message with the given parameter list, whatever its accessibility.
		internal static MethodInfo Find(Type type, string name, Type[] parameters)
		{
			string signature = parameters.Length == 0 ? string.Empty : string.Join(",", Array.ConvertAll(parameters, p => p.FullName));
			var key = (type, name, signature);
			if (s_cache.TryGetValue(key, out MethodInfo cached))
				return cached;
			MethodInfo found = null;
			for (Type t = type; t != null && t.Assembly != s_engine; t = t.BaseType)
			{
				found = t.GetMethod(name, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, parameters, null);
				if (found != null)
					break;
			}
			s_cache[key] = found;
			return found;
		}

		internal static bool Send(Component target, string name)
		{
			return Send(target, name, Type.EmptyTypes, Array.Empty<object>());
		}

		// Calls the message on a script component (MonoBehaviour); returns whether it had one.
		internal static bool Send(Component target, string name, Type[] parameters, object[] args)
		{
			if (!(target is MonoBehaviour))
				return false;
			MethodInfo method = Find(target.GetType(), name, parameters);
			if (method == null)
				return false;
			try
			{
				object result = method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
				if (result is IEnumerator routine)
					((MonoBehaviour)target).StartCoroutine(routine);
			}
			catch (Exception e)
			{
				Report(e);
			}
			return true;
		}

		internal static void Report(Exception e)
		{
			if (RethrowExceptions)
				ExceptionDispatchInfo.Capture(e).Throw();
			Debug.LogException(e);
		}
	}
}
