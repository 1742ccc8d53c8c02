/*
 * Cemetery scenery with one to three components on screen, loading backgrounds and components from
 * its own folders. Its front layers stay empty.
 */
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Sceneries
{
    public class CemeteryScenery : Scenery
    {
        public CemeteryScenery()
        {
            MaxComponentsOnScreen = 3;
            MinComponentsOnScreen = 1;
            BackgroundsPath = "Sceneries/Cemetery/Backgrounds/";
            ComponentsPath = "Sceneries/Cemetery/Components/";
        }
    }
}
