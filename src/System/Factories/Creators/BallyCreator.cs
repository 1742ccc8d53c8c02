/*
 * Creates the Bally boss object from the fixed Spacecrafts/Bosses/Bally resource through the
 * shared creator base.
 */
using Assets.Scripts.Scenes.Levels.Views.Bosses;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    public class BallyCreator : GameObjectCreatorBase<BallyView> {
        public override GameObject Create(GameObjectCreatorParams param) {
            return Create("Spacecrafts/Bosses/Bally", param);
        }
    }
}
