/*
 * Pause stops time through TimeController and loads the pause menu scene additively on top of the
 * level; Resume and Quit both resume time and unload that scene.
 */
using Assets.Scripts.Unity.Services;
using Assets.Scripts.System;
using Assets.Scripts.System.Collisions;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Models;
using UnityEngine;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.Scenes.Levels.LevelComponents
{
    public class LevelPauseComponent : ILevelComponent
    {
        [Inject]
        public TimeController TimeController { get; set; }

        public void LevelStateChange(LevelState state, ILevelStateData data)
        {
            if (state == LevelState.Pause)
            {
                TimeController.Pause();
                UnitySceneNavigationService.NavigateToAdditiveScene(GameScenes.PauseMenu);
            }
            else if (state == LevelState.Resume || state == LevelState.Quit)
            {
                // Quit takes the same path as Resume, so time runs again whichever way the menu is
                // left.
                TimeController.Resume();
                UnitySceneNavigationService.UnloadScene(GameScenes.PauseMenu);
            }
        }
    }
}
