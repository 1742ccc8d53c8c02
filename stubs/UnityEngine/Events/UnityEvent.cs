// Stand-in for the UnityEngine API: UnityEventBase, UnityEvent and UnityEvent<T0>, a plain list of
// listeners invoked in order.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public abstract class UnityEventBase
	{
		private readonly List<Delegate> _listeners = new List<Delegate>();

		internal void AddCall(Delegate call)
		{
			_listeners.Add(call);
		}

		internal void RemoveCall(Delegate call)
		{
			// Only the first equal listener is removed here, unlike Unity, which removes every
			// runtime listener with the same target and method.
			var index = _listeners.FindIndex(l => Equals(l, call));
			if (index >= 0)
				_listeners.RemoveAt(index);
		}

		internal Delegate[] Calls()
		{
			return _listeners.ToArray();
		}
	}

	public class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call)
		{
			AddCall(call);
		}

		public void RemoveListener(UnityAction call)
		{
			RemoveCall(call);
		}

		public void Invoke()
		{
			foreach (var call in Calls())
				((UnityAction)call)();
		}
	}

	public abstract class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call)
		{
			AddCall(call);
		}

		public void RemoveListener(UnityAction<T0> call)
		{
			RemoveCall(call);
		}

		public void Invoke(T0 arg0)
		{
			foreach (var call in Calls())
				((UnityAction<T0>)call)(arg0);
		}
	}
}
