using Assets.Scripts.Scenes.Components.Elements;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    /// <summary>
    /// Creates a point effector object from the Misc/Point Effector resource, with the shared load
    /// and pool logic.
    /// </summary>
    public class PointEffectorViewCreator : GameObjectCreatorBase<PointEffectorView> {
        public override GameObject Create(GameObjectCreatorParams param) {
            
            return Create("Misc/Point Effector", param);
        }
    }
}
