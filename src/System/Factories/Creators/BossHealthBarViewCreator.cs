/*
 * Creates the boss health UI element from the Ui/Components/BossHealth resource through the UI
 * creator base.
 */
using Assets.Scripts.Scenes.Levels.Ui;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    public class BossHealthBarViewCreator : UiGameObjectCreatorBase<BossHealthView> {
        public override GameObject Create(GameObjectCreatorParams param) {
            return Create("Ui/Components/BossHealth", param);
        }
    }
}
