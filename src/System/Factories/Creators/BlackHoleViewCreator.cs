/*
 * Creates a black hole object from the Misc/Black Hole resource with the shared load and pool
 * logic.
 */
using Assets.Scripts.Scenes.Components.Elements;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    public class BlackHoleViewCreator : GameObjectCreatorBase<BlackHoleView> {
        public override GameObject Create(GameObjectCreatorParams param) {
            return Create("Misc/Black Hole", param);
        }
    }
}
