/*
 * Creates a level pointer UI element, loading the RegularLevel prefab for every level.
 */
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models.Levels;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    class LevelPointerViewCreator : UiGameObjectCreatorBase<LevelPointerView> {
        public override GameObject Create(GameObjectCreatorParams param) {
            // The cast result is dereferenced at once, so a Param of another type throws here,
            // outside Create's error wrapping.
            LevelDetails level = (param.Param as LevelPointerViewConfigOptions).GraphPoint.Item;
            string resource = "Ui/Components/RegularLevel";
            return Create(resource, param);
        }
    }
}
