using Assets.Scripts.Scenes.Levels.Views.FX;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    /// <summary>
    /// Creates the healing icon effect from the Misc/FX/Healing Icon resource through the shared
    /// creator base.
    /// </summary>
    public class HealingIconViewCreator : GameObjectCreatorBase<HealingIconView> {
        public override GameObject Create(GameObjectCreatorParams param) {
            return Create("Misc/FX/Healing Icon", param);
        }
    }
}
