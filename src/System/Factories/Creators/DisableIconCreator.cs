using Assets.Scripts.Scenes.Levels.Views.FX;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    /// <summary>
    /// Creates the disable icon effect from the Misc/FX/DisableIcon resource through the shared
    /// creator base.
    /// </summary>
    public class DisableIconCreator : GameObjectCreatorBase<DisableIconView> {
        public override GameObject Create(GameObjectCreatorParams param) {
            return Create("Misc/FX/DisableIcon", param);
        }
    }
}
