/*
 * Builds the Homunculus root as a new empty object rather than from a prefab, parents and
 * positions it, and attaches a HomunculusView linked to the player and the spacecraft.
 */
using Assets.Scripts.Scenes.Levels.Views.Bosses;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    public class HomunculusCreator : GameObjectCreatorBase<HomunculusView> {
        public override GameObject Create(GameObjectCreatorParams param) {
            var config = param.Param as HomunculusViewConfigOptions;

            // Bypasses the base Create, so this object never goes through the pool or the resource
            // cache.
            var o = new GameObject("Homunculus");
            o.AddParent(param.Parent);
            o.transform.position = param.Position;

            var homunculusView = o.AddComponent<HomunculusView>();
            homunculusView.PlayerSpacecraft = config.PlayerView;
            homunculusView.Spacecraft = config.Spacecraft;

            return o;
        }
    }
}
