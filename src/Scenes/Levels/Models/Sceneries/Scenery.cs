/*
 * Base for level sceneries. Subclasses fill in on-screen component limits and resource folder
 * paths in their constructors, and the four Load methods turn each path into prefabs. A null path
 * means the layer is absent and yields an empty list without calling Resources.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Sceneries
{
    public abstract class Scenery
    {
        protected Scenery()
        {

        }

        /// <summary>
        /// Defaults to 0 when a subclass doesn't set it, as happens for both limits in
        /// AsteroidFieldScenery.
        /// </summary>
        public int MaxComponentsOnScreen { get; set; }

        public int MinComponentsOnScreen { get; set; }

        public string BackgroundsPath { get; set; }

        public string ComponentsPath { get; set; }

        public string FrontBackgroundsPath { get; set; }

        public string FrontComponentsPath { get; set; }

        /// <summary>
        /// Each call loads from the path again and returns a new list, with the path taken relative
        /// to a Resources folder.
        /// </summary>
        public List<GameObject> LoadBackgrounds()
        {
            return BackgroundsPath == null ? 
                new List<GameObject>() :
                Resources.LoadAll<GameObject>(BackgroundsPath).ToList();
        }

        public List<GameObject> LoadComponents()
        {
            return ComponentsPath == null ? 
                new List<GameObject>() : 
                Resources.LoadAll<GameObject>(ComponentsPath).ToList();
        }

        public List<GameObject> LoadFrontBackgrounds()
        {
            return FrontBackgroundsPath == null ? 
                new List<GameObject>() : 
                Resources.LoadAll<GameObject>(FrontBackgroundsPath).ToList();
        }

        public List<GameObject> LoadFrontComponents()
        {
            return FrontComponentsPath == null ? 
                new List<GameObject>() : 
                Resources.LoadAll<GameObject>(FrontComponentsPath).ToList();
        }
    }
}
