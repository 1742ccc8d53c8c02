using Assets.Scripts.Scenes.Levels.Views.FX;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    /// <summary>
    /// Creates the healing ray effect from the Misc/FX/Healing Ray resource through the shared
    /// creator base.
    /// </summary>
    public class HealingRayViewCreator : GameObjectCreatorBase<HealingRayView> {
        public override GameObject Create(GameObjectCreatorParams param) {
            return Create("Misc/FX/Healing Ray", param);
        }
    }
}
