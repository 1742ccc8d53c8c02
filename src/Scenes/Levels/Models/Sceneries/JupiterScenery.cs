/*
 * Jupiter scenery with two or three components on screen and its own backgrounds, components and
 * front backgrounds. Front components stay null, so that load returns empty.
 */
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Sceneries
{
    public class JupiterScenery : Scenery
    {
        public JupiterScenery()
        {
            MaxComponentsOnScreen = 3;
            MinComponentsOnScreen = 2;
            BackgroundsPath = "Sceneries/Jupiter/Backgrounds/";
            ComponentsPath = "Sceneries/Jupiter/Components/";
            FrontBackgroundsPath = "Sceneries/Jupiter/FrontBackgrounds/";
        }
    }
}
