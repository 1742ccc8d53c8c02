/*
 * Loads a spacecraft prefab from Resources and instantiates it at param.Position with
 * param.Rotation. The path is the folder for spacecraft.Type followed by PrefabName, or by Name
 * when PrefabName is null or empty.
 */
using UnityEngine;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Factories.Creators
{
    public class SpacecraftViewCreator : GameObjectCreatorBase<SpacecraftView>
    {
        /// <summary>
        /// Holds the most recently loaded prefab; every call overwrites it.
        /// </summary>
        private Object _resource;

        public override GameObject Create(GameObjectCreatorParams param)
        {
            Spacecraft spacecraft = (param.Param as SpacecraftViewConfigOptions).Spacecraft;

            var position = param.Position;

            _resource = 
                UnityEngine.Resources.Load(
                    Paths.PrefabResources.GetFolderForSpacecrafts(spacecraft.Type) +
                      (string.IsNullOrEmpty(spacecraft.PrefabName) ?
                        spacecraft.Name : spacecraft.PrefabName));
            // When nothing loads, the folder and the file name are logged separately so the path
            // that was tried can be read back, and the method still goes on to Instantiate.
            if (_resource == null)
            {
                Debug.Log(Paths.PrefabResources.GetFolderForSpacecrafts(spacecraft.Type));
                Debug.Log((string.IsNullOrEmpty(spacecraft.PrefabName) ? spacecraft.Name : spacecraft.PrefabName));
            }
            var obj = Object.Instantiate(_resource, position, param.Rotation) as GameObject;

            return obj;
        }
    }
}
