/*
 * Chooses and sets up the scrolling scenery for the menu. The scenery type is chosen once and kept
 * in a static field, so it stays the same for the rest of the session. After loading, each list's
 * entries have their scroll direction flipped with even odds before Initialize spawns them.
 */
using Assets.Scripts.System.Controllers;
using Assets.Scripts.Unity.Helpers;
using System.Collections;
using System;
using System.Collections.Generic;

namespace Assets.Scripts.Scenes.Levels.Views
{
    public class MenuSceneriesView : SceneriesView
    {
        private static SceneryType _sessionSceneryType = SceneryType.None;

        [Inject]
        public StellarNetController StellarNetController { get; set; }

        public MenuSceneriesView()
        {
        }

        /// <summary>
        /// Replaces the base Start entirely, so the scenery comes from the session choice and not
        /// from the next level's configuration.
        /// </summary>
        protected override void Start()
        {
            if (_sessionSceneryType == SceneryType.None)
            {
                int highestBossDefeated = StellarNetController.GetNrOfTypesBossesDefeated();
                _sessionSceneryType = SceneryType.Spacestation;
                if (highestBossDefeated > 1)
                {
                    // Integer Random.Range excludes its upper bound, so with 3 boss types defeated
                    // the cast picks enum value 1 or 2.
                    _sessionSceneryType = (SceneryType)UnityEngine.Random.Range(1, highestBossDefeated);
                }
            }

            LoadScenery(_sessionSceneryType);
            RandomlySwapSpeed(AvailableComponents);
            RandomlySwapSpeed(Backgrounds);
            RandomlySwapSpeed(Components);
            Initialize();
        }

        private void RandomlySwapSpeed(IEnumerable<UnityEngine.GameObject> objs)
        {
            foreach (var comp in objs)
            {
                // Speed is flipped only when GetRandomBool returns false. LoadScenery has already
                // made every speed positive.
                if (RandomHelpers.GetRandomBool()) continue;

                var bk = comp.GetComponent<BackgroundView>();
                bk.Speed *= -1;
            }
        }
    }
}
