using Assets.Scripts.Scenes.Levels.Views.Bosses;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    /// <summary>
    /// Creates the Gilgamesh boss object from its fixed resource path under
    /// Spacecrafts/Bosses/Gilgamesh through the shared creator base.
    /// </summary>
    public class GilgameshCreator : GameObjectCreatorBase<GilgameshView> {
        public override GameObject Create(GameObjectCreatorParams param) {
            return Create("Spacecrafts/Bosses/Gilgamesh/Gilgamesh", param);
        }
    }
}
