/*
 * Deep space scenery with two or three components on screen and its own background and component
 * folders. Its front layers stay null and load as empty lists.
 */
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Sceneries
{
    public class DeepSpaceScenery : Scenery
    {
        public DeepSpaceScenery()
        {
            MaxComponentsOnScreen = 3;
            MinComponentsOnScreen = 2;
            BackgroundsPath = "Sceneries/DeepSpace/Backgrounds/";
            ComponentsPath = "Sceneries/DeepSpace/Components/";
        }
    }
}
