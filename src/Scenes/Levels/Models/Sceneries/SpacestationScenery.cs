/*
 * Space station scenery that sets all four layer paths, with three or four components on screen.
 * Each layer loads from its own folder under Sceneries/Spacestation.
 */
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Sceneries
{
    public class SpacestationScenery : Scenery
    {
        public SpacestationScenery()
        {
            MaxComponentsOnScreen = 4;
            MinComponentsOnScreen = 3;
            BackgroundsPath = "Sceneries/Spacestation/Backgrounds/";
            ComponentsPath = "Sceneries/Spacestation/Components/";
            FrontBackgroundsPath = "Sceneries/Spacestation/FrontBackgrounds/";
            FrontComponentsPath = "Sceneries/Spacestation/FrontComponents/";
        }
    }
}
