using Assets.Scripts.Scenes.Levels.Views.Weapons;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    /// <summary>
    /// Creates the radar object from the Misc/Radar resource through the shared creator base.
    /// </summary>
    public class RadarViewCreator : GameObjectCreatorBase<RadarView> {
        public override GameObject Create(GameObjectCreatorParams param) {
            return Create("Misc/Radar", param);
        }
    }
}
