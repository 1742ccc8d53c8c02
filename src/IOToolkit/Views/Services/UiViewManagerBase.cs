/*
 * Keeps UI views in registration order and treats the last one registered as the active view. A
 * view's foreground flag is true when its Context equals the current context, both on registration
 * and on each SetForeground call. TriggerBackButton offers the back event first to the active
 * view, then to other eligible views in priority order, and stops once a handler sets Handled.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.Contexts;

namespace Assets.Scripts.IOToolkit.Views.Services
{
	public class UiViewManagerBase : ViewBase, IUiViewManager
	{
		private readonly List<UiViewBase> _views = new List<UiViewBase>();

		public UiViewManagerBase()
		{
		}

		protected UiViewBase ActiveView => _views.LastOrDefault();

		public void RegisterView(UiViewBase view)
		{
			_views.Add(view);
			// Setting the flag calls the view's Activated or Deactivated hook when the value
			// changes.
			view.IsParentSceneInForeground = ContextManager.Instance.CurrentContext == view.Context;
		}

		public void UnregisterView(UiViewBase view)
		{
			_views.Remove(view);
		}

		public void SetForeground(ContextViewBase parentContext)
		{
			foreach (var v in _views)
				v.IsParentSceneInForeground = parentContext == v.Context;
		}

		protected void TriggerBackButton()
		{
			if (ActiveView == null)
				return;

			var args = new BackPressedEventArgs();
			ActiveView.TriggerOnBackPressed(args);

			if (args.Handled)
				return;

			// Views qualify if their scene is in the foreground or they opt in to back events
			// while in the background; the active view is excluded because it has already been
			// asked.
			var backEventViews = _views.Where(v => (v.IsParentSceneInForeground || v.TriggerBackEventIfNotForeground) && v != ActiveView).ToList();
			// Reversing first puts newer views ahead, and OrderByDescending is a stable sort. So
			// among views with equal BackPriority, the more recently registered one is asked
			// first.
			backEventViews.Reverse();
			foreach (var viewBase in backEventViews.OrderByDescending(v => v.BackPriority))
			{
				viewBase.TriggerOnBackPressed(args);
				if (args.Handled)
					return;
			}
		}
	}
}
