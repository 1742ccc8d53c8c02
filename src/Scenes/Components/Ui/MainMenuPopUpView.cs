/*
 * Popup with main-menu and cancel buttons. The click handlers only set flags, and the next Update
 * acts on them through the LevelGenerationView given to Show, with cancel checked first.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.Components.Ui
{
    public class MainMenuPopUpView : AutoObjectSelectionViewBase
	{
		public GameObject Parent;
		private bool _started;
		private bool _mainMenu;
		private bool _cancel;
	    private LevelGenerationView _lgv;

		protected override void Start()
		{
			base.Start();
			_started = true;
			ConfigureButtons();
		}

		/// <summary>
		/// Buttons are configured only after Start, since Show may run earlier; Start then
		/// configures them itself.
		/// </summary>
		private void ConfigureButtons()
		{
			if (_started)
			{
				ConfigureChildComponents<Button>();
			}
		}
		public void Show(LevelGenerationView lgv)
		{
		    ClearFlags();

            _lgv = lgv;
		    Parent.SetActive(true);
			ConfigureButtons();
		}

	    private void ClearFlags()
	    {
	        _mainMenu = _cancel = false;
	    }

	    public void Dismiss()
		{
			Parent.SetActive(false);
			ClearAutoSelect();
		}
		public void GoToMainMenuClicked()
		{
		    _mainMenu = true;
		}

		public void CancelClicked()
		{
		    _cancel = true;
		}

	    /// <summary>
	    /// Show must have set _lgv before a flag is set. Flags are cleared after acting, so each
	    /// click is handled once.
	    /// </summary>
	    void Update()
	    {
	        if (_cancel)
	        {
	            _lgv.DismissPopup();
	            ClearFlags();
	        }
	        else if (_mainMenu)
			{
				_lgv.GoToMainMenu();
				ClearFlags();
			}
	    }
	}
}
