using Assets.Scripts.Scenes.Levels.Views.FX;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    /// <summary>
    /// Creates the dashing effect object from the Misc/FX/DashingFX resource through the shared
    /// creator base.
    /// </summary>
    public class DashingFxViewCreator : GameObjectCreatorBase<DashingFxView> {
        public override GameObject Create(GameObjectCreatorParams param) {
            return Create("Misc/FX/DashingFX", param);
        }
    }
}
