using Assets.Scripts.Scenes.Levels.Views.FX;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    /// <summary>
    /// Creates the damage icon effect from the Misc/FX/DamageIcon resource through the shared
    /// creator base.
    /// </summary>
    public class DamageIconCreator : GameObjectCreatorBase<DamageIconView> {
        public override GameObject Create(GameObjectCreatorParams param) {
            return Create("Misc/FX/DamageIcon", param);
        }
    }
}
