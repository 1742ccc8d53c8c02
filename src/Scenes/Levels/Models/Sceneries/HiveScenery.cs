/*
 * Hive scenery that uses deep space backgrounds and components, with exactly one component on
 * screen. It has a front background folder of its own, and front components load empty.
 */
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Sceneries
{
    public class HiveScenery : Scenery
    {
        public HiveScenery()
        {
            MaxComponentsOnScreen = 1;
            MinComponentsOnScreen = 1;
            BackgroundsPath = "Sceneries/DeepSpace/Backgrounds/";
            ComponentsPath = "Sceneries/DeepSpace/Components/";
            FrontBackgroundsPath = "Sceneries/Hive/FrontBackgrounds/";
        }
    }
}
