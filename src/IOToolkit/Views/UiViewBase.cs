/*
 * UI view base that records the current context at Start and registers with the view manager, then
 * unregisters on destroy. The manager sets IsParentSceneInForeground, which calls Activated or
 * Deactivated when the value changes. BackPressedEventArgs carries a Handled flag that each back
 * handler can set to stop the event from reaching further views.
 */
using System;
using System.Collections;
using Assets.Scripts.IOToolkit.Contexts;
using Assets.Scripts.IOToolkit.Views.Services;

namespace Assets.Scripts.IOToolkit.Views
{
	public class BackPressedEventArgs : EventArgs
	{
		public bool Handled {get;set;}
	}
	public class UiViewBase : ViewBase
	{
		protected bool WaitOnStart;

		public UiViewBase(bool waitOnStart = true)
		{
			WaitOnStart = waitOnStart;
		}

		public bool TriggerBackEventIfNotForeground { get; set; }
		public int BackPriority { get; set; }
		public ContextViewBase Context { get; private set; }
		public bool IsParentSceneInForeground
		{
			get
			{
				return _isParentSceneInForeground;
			}

			set
			{
				// The flag starts false, so registering a view in a background context calls no
				// hook at all, while one in the foreground gets Activated.
				var currentValue = _isParentSceneInForeground;
				_isParentSceneInForeground = value;

				if (currentValue == value)
					return;

				if (_isParentSceneInForeground)
					Activated();
				else
					Deactivated();
			}
		}

		protected virtual void Activated()
		{
			
		}

		protected virtual void Deactivated()
		{
			
		}

		protected override void Start()
		{
			base.Start();

			// Context is fixed to whatever context is current when Start runs.
			Context = ContextManager.Instance.CurrentContext;
			StartCoroutine(StartRegisteringView());
		}

		private IEnumerator StartRegisteringView()
		{

			// The coroutine has no yield before registering, so StartCoroutine completes
			// registration within Start itself.
			if (Context == null)
				Context = ContextManager.Instance.CurrentContext;

			// If no view manager exists, the view is never registered and receives no foreground
			// or back-button calls.
			if (UiViewManager.ViewManager != null)
				UiViewManager.ViewManager.RegisterView(this);
			yield break;
		}

		private bool _isParentSceneInForeground;

		public void TriggerOnBackPressed(BackPressedEventArgs args)
		{
			OnBackPressed(args);
		}

		protected virtual void OnBackPressed(BackPressedEventArgs args)
		{
			
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();

			if (UiViewManager.ViewManager != null)
				UiViewManager.ViewManager.UnregisterView(this);
		}
	}
}
