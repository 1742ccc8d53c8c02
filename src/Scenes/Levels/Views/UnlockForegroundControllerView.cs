/*
 * Sets this object's sprite from the next level's metadata, loading the space-station background
 * whose name ends in that text in lower case. On asteroid-field levels it also moves every sibling
 * on the Foreground sorting layer to just behind this sprite. It does nothing if the metadata is
 * not a non-empty string.
 */
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.Unity.Helpers;

using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views
{
    public class UnlockForegroundControllerView : ViewBase
    {
        protected override void Start()
        {
            base.Start();
            LevelDetails levelDetails = LevelController.NextLevelConfiguration.LevelDetails;
            // The 'as' cast gives null when the metadata is not a string, and the next check
            // handles that like an empty string.
            string metadata = levelDetails.Metadata as string;
            if (string.IsNullOrEmpty(metadata))
                return;
            SpriteRenderer spriteRenderer = GetComponent<SpriteRenderer>();
            // The metadata is lower-cased before it is put into the resource path, so "Blue" loads
            // "spacestation_blue".
            spriteRenderer.sprite = Resources
                .Load<Sprite>(string.Format(
                    "Sprites/Backgrounds/Spacestation/spacestation_{0}",
                    metadata.ToLower()));
         
            if (LevelController.NextLevelConfiguration.LevelDetails.SceneryType == SceneryType.AsteroidField)
            {
                foreach(var child in transform.parent.gameObject.GetChildren())
                {
                    SpriteRenderer childSpriteRenderer =child.GetComponent<SpriteRenderer>();
                    if (childSpriteRenderer.sortingLayerName== "Foreground")
                    {
                        childSpriteRenderer.sortingLayerName = spriteRenderer.sortingLayerName;
                        // One step below this sprite's order on the same layer draws the sibling
                        // just behind it; order 5 puts the siblings at 4.
                        childSpriteRenderer.sortingOrder = spriteRenderer.sortingOrder - 1;
                    }
                }
            }
        }
    }
}
