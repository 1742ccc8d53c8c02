/*
 * Destroyed space station scenery with exactly two components on screen. It loads backgrounds,
 * components and front backgrounds from its own folders; only front components stay null and load
 * as an empty list.
 */
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Sceneries
{
    public class DestroyedSpacestationScenery : Scenery
    {
        public DestroyedSpacestationScenery()
        {
            MaxComponentsOnScreen = 2;
            MinComponentsOnScreen = 2;
            BackgroundsPath = "Sceneries/DestroyedSpaceStation/Backgrounds/";
            ComponentsPath = "Sceneries/DestroyedSpaceStation/Components/";
            FrontBackgroundsPath = "Sceneries/DestroyedSpaceStation/FrontBackgrounds/";
        }
    }
}
