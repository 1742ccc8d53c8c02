/*
 * Each frame, asks LevelStateController to pause the level when the start menu input is pressed,
 * remembering the previous frame's state to decide whether a press should count.
 */
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Services;
using UnityEngine;

namespace Assets.Scripts.Unity.Views
{
    public class LevelManagerView : UiViewBase
    {
        /// <summary>
        /// State seen at the end of the previous Update, which stops updating once the level
        /// reaches End.
        /// </summary>
        private LevelState _lastState;
        public LevelManagerView() : base(true)
        {
        }

        [Inject] public IInputManager Input { get; set; }
        [Inject] public LevelStateController LevelStateController { get; set; }

        private void Update()
        {
            if (LevelStateController.CurrentState == LevelState.End)
                return;

            // Checking _lastState too means a press in the first frame after leaving Pause does
            // not pause again.
            if (Input.StartMenuPressed && LevelStateController.CurrentState != LevelState.Pause && _lastState != LevelState.Pause)
            {
                LevelStateController.ReportGamePause();
            }

            _lastState = LevelStateController.CurrentState;
        }
    }
}
