/*
 * Loads the Babushka prefab whose name matches the configured Babushka's Name.
 */
using Assets.Scripts.Scenes.Levels.Models.Bosses.Babushkas;
using Assets.Scripts.Scenes.Levels.Views.Bosses;
using Assets.Scripts.System.Factories.Configurators.Model;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    public class BabushkaCreator : GameObjectCreatorBase<BabushkaView> {
        public override GameObject Create(GameObjectCreatorParams param) {
            // If Param is not BabushkaViewConfigOptions this is null, and the next line throws
            // before Create's try block, so the error lacks the Spawning wrap.
            var config = param.Param as BabushkaViewConfigOptions;

            var spacecraft = config.Babushka;
            var o = Create("Spacecrafts/Bosses/Babushka/" + spacecraft.Name, param);
           
            return o;
        }
    }
}
