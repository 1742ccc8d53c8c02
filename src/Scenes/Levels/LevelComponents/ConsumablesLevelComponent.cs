/*
 * When a level starts and at least one consumable is unlocked, loads the consumables scene
 * additively over the level; otherwise nothing happens.
 */
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.Unity.Services;

namespace Assets.Scripts.Scenes.Levels.LevelComponents
{
    public class ConsumablesLevelComponent : ILevelComponent
    {
        [Inject]
        public ConsumableController ConsumableController { get; set; }

        public void LevelStateChange(LevelState state, ILevelStateData data)
        {
            if (state == LevelState.Start && ConsumableController.UnlockedConsumables.Count > 0)
            {
                UnitySceneNavigationService.NavigateToAdditiveScene(Assets.Scripts.System.GameScenes.Consumables);
            }
        }
    }
}
