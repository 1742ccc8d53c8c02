// Stand-in for the UnityEngine API: ExecuteEvents, which calls a handler interface on the components
// of a GameObject.
using System;
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	/// <summary>
	/// This stub keeps only the six navigation handlers and Execute; Unity's class also has the
	/// pointer, drag, drop and scroll functors plus ExecuteHierarchy, GetEventHandler and
	/// CanHandleEvent.
	/// </summary>
	public static class ExecuteEvents
	{
		public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

		private static readonly EventFunction<ISubmitHandler> s_SubmitHandler = (handler, eventData) => handler.OnSubmit(eventData);
		private static readonly EventFunction<ICancelHandler> s_CancelHandler = (handler, eventData) => handler.OnCancel(eventData);
		private static readonly EventFunction<IUpdateSelectedHandler> s_UpdateSelectedHandler = (handler, eventData) => handler.OnUpdateSelected(eventData);
		private static readonly EventFunction<ISelectHandler> s_SelectHandler = (handler, eventData) => handler.OnSelect(eventData);
		private static readonly EventFunction<IDeselectHandler> s_DeselectHandler = (handler, eventData) => handler.OnDeselect(eventData);
		private static readonly EventFunction<IMoveHandler> s_MoveHandler = (handler, eventData) => handler.OnMove((AxisEventData)eventData);

		public static EventFunction<ISubmitHandler> submitHandler
		{
			get { return s_SubmitHandler; }
		}

		public static EventFunction<ICancelHandler> cancelHandler
		{
			get { return s_CancelHandler; }
		}

		public static EventFunction<IUpdateSelectedHandler> updateSelectedHandler
		{
			get { return s_UpdateSelectedHandler; }
		}

		public static EventFunction<ISelectHandler> selectHandler
		{
			get { return s_SelectHandler; }
		}

		public static EventFunction<IDeselectHandler> deselectHandler
		{
			get { return s_DeselectHandler; }
		}

		public static EventFunction<IMoveHandler> moveHandler
		{
			get { return s_MoveHandler; }
		}

		/// <summary>
		/// Calls functor on every component of target that implements T (Behaviours only when enabled
		/// and active); returns whether any was called. An exception from a handler is logged.
		/// </summary>
		public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
		{
			if (target == null)
				return false;
			var handlers = new List<T>();
			foreach (var component in target.GetComponents<Component>())
			{
				if (!(component is T))
					continue;
				var behaviour = component as Behaviour;
				if (!(behaviour is null) && !(behaviour && behaviour.enabled && target.activeInHierarchy))
					continue;
				handlers.Add((T)(object)component);
			}
			foreach (var handler in handlers)
			{
				try
				{
					functor(handler, eventData);
				}
				catch (Exception e)
				{
					Messages.Report(e);
				}
			}
			return handlers.Count > 0;
		}
	}
}
