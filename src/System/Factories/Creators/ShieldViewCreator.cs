using Assets.Scripts.Scenes.Components.Elements;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    /// <summary>
    /// Creates the shield object from the Misc/Shield resource through the shared creator base.
    /// </summary>
    public class ShieldViewCreator : GameObjectCreatorBase<ShieldView> {
        public override GameObject Create(GameObjectCreatorParams param) {
            return Create("Misc/Shield", param);
        }
    }
}
