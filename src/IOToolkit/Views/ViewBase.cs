/*
 * Base for views built on the strange View class. Each view owns a DataBindingController, which is
 * disposed on destroy. Views that set UsesLocalisedComponents before Awake subscribe to
 * ResourceManager language changes and refresh through UpdateLanguageSpecificComponents. That
 * refresh also runs once in Start for every view.
 */
using Assets.Scripts.IOToolkit.ComponentModel.Binding;
using Assets.Scripts.IOToolkit.Resources;
using strange.extensions.mediation.impl;

namespace Assets.Scripts.IOToolkit.Views
{
	public class ViewBase : View
	{
		public ViewBase()
		{
			Binder = new DataBindingController();
		}

		protected bool UsesLocalisedComponents { get; set; }
		protected DataBindingController Binder { get; private set; }

		protected virtual void UpdateLanguageSpecificComponents()
		{

		}

		protected override void Awake()
		{
			base.Awake();

			if (UsesLocalisedComponents)
			{
				// Removing the handler before adding it prevents a double subscription if Awake
				// runs more than once.
				ResourceManager.Instance.LanguageChanged -= OnLanguageChanged;
				ResourceManager.Instance.LanguageChanged += OnLanguageChanged;
			}
		}

		protected override void Start()
		{
			base.Start();

			UpdateLanguageSpecificComponents();
		}

		private void OnLanguageChanged(object sender, global::System.EventArgs e)
		{
			// A view that turns the flag off after Awake unsubscribes itself on the next language
			// change.
			if (UsesLocalisedComponents)
				UpdateLanguageSpecificComponents();
			else
				ResourceManager.Instance.LanguageChanged -= OnLanguageChanged;
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			// The handler is always removed here, whether or not it was added, so the destroyed
			// view is not called afterwards.
			ResourceManager.Instance.LanguageChanged -= OnLanguageChanged;
			Binder.Dispose();
		}
	}
}
