/*
 * Hands the config's Radar to the object's RadarView through Setup, after the default tag, layer,
 * name and parent have been applied.
 */
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Factories.Configurators.Model;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators {
    public class RadarViewConfigurator : SetDefaultPropsConfigurator<RadarViewConfigOptions> {
        protected override void Configure(GameObject o, GameObjectCreatorParams param, RadarViewConfigOptions config) {
            o.GetComponent<RadarView>().Setup(config.Radar);;
        }
    }
}
