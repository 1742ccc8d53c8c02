using Assets.Scripts.Scenes.Components.Ui;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    /// <summary>
    /// Creates a graph line UI element from the Ui/Components/GraphLine resource through the UI
    /// creator base.
    /// </summary>
    class GraphLineViewCreator : UiGameObjectCreatorBase<GraphLineView> {
        public override GameObject Create(GameObjectCreatorParams param) {
            return Create("Ui/Components/GraphLine", param);
        }
    }
}
