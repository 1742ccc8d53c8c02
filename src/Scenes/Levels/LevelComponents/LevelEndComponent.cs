/*
 * Turns level state changes into the end-of-level screens, each shown through the view model half
 * a second after the state arrives. Start resets the death flag and keeps the level details. A
 * later End shows the run-completed screen for a final boss or the level-ended screen otherwise,
 * unless the player died first, in which case only the death screen appears.
 */
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Services;
using Assets.Scripts.System.ViewModels;
using UnityEngine;
namespace Assets.Scripts.Scenes.Levels.LevelComponents
{
    public class LevelEndComponent : ILevelComponent
    {
        private bool _playerDied;
        private LevelDetails _levelDetails;

        [Inject]
        public LevelEndViewModel LevelEndViewModel { get; set; }

        [Inject]
        public TimeController TimeController { get; set; }

        [Inject]
        public IAudioService AudioService { get; set; }

        public void LevelStateChange(LevelState state, ILevelStateData data)
        {
            // The laser sound and unique sounds are stopped on every state change, not only on
            // Start or End.
            AudioService.StopLaser();
            AudioService.CleanupUnique();

            if (state == LevelState.Start)
            {
                _playerDied = false;
                _levelDetails = (data as StartLevelData).Configuration.LevelDetails;
            }

            if (!_playerDied && state == LevelState.End)
            {
                Coroutiner.CallAfter(() =>
                    {
                        if(_levelDetails.IsFinalBoss)
                            LevelEndViewModel.RunCompleted();
                        else
                            LevelEndViewModel.LevelEnded();
                    }, 0.5f);
            }
            else if (state == LevelState.PlayerDead)
            {
                _playerDied = true;
                Coroutiner.CallAfter(() => LevelEndViewModel.PlayerDied(), 0.5f);
            }

        }
    }
}
