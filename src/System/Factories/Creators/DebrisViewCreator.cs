/*
 * Loads a Debris prefab named by param.Name, the same name that also serves as the pool key.
 */
using Assets.Scripts.Scenes.Levels.Views;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    public class DebrisViewCreator : GameObjectCreatorBase<DebrisView> {
        public override GameObject Create(GameObjectCreatorParams param) {
            return Create("Debris/" + param.Name, param);
        }
    }
}
