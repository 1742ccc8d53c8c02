/*
 * Binds the LevelConfiguration the level scene will use into the injection binder, so classes
 * injecting LevelConfiguration receive it.
 */
using System;
using Assets.Scripts.Scenes.Levels.Models.Signals;
using Assets.Scripts.System.Collisions;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Components;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Level.Model;
using strange.extensions.injector.api;
using strange.extensions.command.api;

namespace Assets.Scripts.Scenes.Levels
{
    public class LevelParams
    {
        public static void InitLevelConfiguration(ICrossContextInjectionBinder injectionBinder)
        {
            // Taken from the configuration LevelController holds for the next level; when that is
            // null, a default is built below.
            var levelConfiguration = LevelController.NextLevelConfiguration;

            if (levelConfiguration == null)
            {
                // Fallback if there is nothing given by the Menu
                levelConfiguration = new LevelConfiguration();
                // Default waves keep at least 4 ships on screen with no wait between waves, and
                // components come from the injected LevelComponentCollection.
                levelConfiguration.WaveConfiguration = new WaveConfiguration()
                {
                    MinimumShipsOnScreen = 4,
                    MaximumTimeBetweenWaves = TimeSpan.FromSeconds(0)
                };

                levelConfiguration.Components = injectionBinder.GetInstance<LevelComponentCollection>();
            }

            injectionBinder.Bind<LevelConfiguration>().ToValue(levelConfiguration);
        }
    }
}
