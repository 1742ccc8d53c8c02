/*
 * On the End state, turns off player input and disables every Collider2D on the player's object,
 * so it can neither be steered nor hit after the level ends; other states are ignored.
 */
using Assets.Scripts.Scenes.Levels.Models;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Services;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.LevelComponents
{
    internal class DisablePlayerLevelComponent : ILevelComponent
    {
        [Inject]
        public IInputManager InputManager { get; set; }

        [Inject]
        public SpacecraftMapper SpacecraftMapper { get; set; }

        public void LevelStateChange(LevelState state, ILevelStateData data)
        {
            if (state == LevelState.End)
            {
                InputManager.IsEnabled = false;

                var player = SpacecraftMapper.Player;
                // Skipped when the player is null or already destroyed.
                if (player)
                {
                    Collider2D[] playerColliders = player.GetComponents<Collider2D>();
                    foreach (Collider2D col in playerColliders)
                        col.enabled = false;
                }
            }
        }
    }
}
