/*
 * Instantiates one Homunculus part prefab picked by part type, links its view to the part, then
 * parents and places it.
 */
using Assets.Scripts.Scenes.Levels.Views.Bosses;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    public class HomunculusPartCreator : GameObjectCreatorBase<HomunculusPartView> {
        public override GameObject Create(GameObjectCreatorParams param) {

            var config = param.Param as HomunculusViewConfigOptions;
            var prefabName = config.HomunculusPart.PartType.ToString();
            // Only heads carry a number in the prefab name: a Head with PartNumber 2 loads
            // HomunculusHead2, and other types use the type name alone.
            if (config.HomunculusPart.PartType == HomunculusPartType.Head) {
                prefabName += config.HomunculusPart.PartNumber;
            }

            var o = Create("Spacecrafts/Bosses/Homunculus/Homunculus" + prefabName, param);
            var homunculusPartView = o.GetComponent<HomunculusPartView>();

            homunculusPartView.Spacecraft = config.HomunculusPart;
            o.AddParent(param.Parent);
            o.transform.position = param.Position;
            o.transform.rotation = param.Rotation;

            return o;
        }
    }
}
