using Assets.Scripts.Scenes.Levels.Views.FX;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    /// <summary>
    /// Creates the luck icon effect from the Misc/FX/LuckIcon resource through the shared creator
    /// base.
    /// </summary>
    public class LuckIconCreator : GameObjectCreatorBase<LuckIconView> {
        public override GameObject Create(GameObjectCreatorParams param) {
            return Create("Misc/FX/LuckIcon", param);
        }
    }
}
