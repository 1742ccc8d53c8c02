using Assets.Scripts.Scenes.Levels.Views.Bosses;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    /// <summary>
    /// Creates a Homunculus hand object from the fixed HomunculusHand resource under
    /// Spacecrafts/Bosses/Homunculus through the shared creator base logic.
    /// </summary>
    public class HomunculusArmCreator : GameObjectCreatorBase<HomunculusArmView> {
        private const string HandPrefabName = "Hand";

        public override GameObject Create(GameObjectCreatorParams param) {
            return Create("Spacecrafts/Bosses/Homunculus/HomunculusHand", param);
        }
    }
}
