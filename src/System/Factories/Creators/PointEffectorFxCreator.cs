using Assets.Scripts.Scenes.Levels.Views.FX;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    /// <summary>
    /// Creates the point effector visual effect from the Misc/Fx/PointEffectorFX resource through
    /// the shared creator base logic.
    /// </summary>
    public class PointEffectorFxCreator : GameObjectCreatorBase<PointEffectorFxView> {
        public override GameObject Create(GameObjectCreatorParams param) {
            
            return Create("Misc/Fx/PointEffectorFX", param);
        }
    }
}
