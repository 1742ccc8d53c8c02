/*
 * Copies animation time, animation flag, radius and colour from the config onto the ShieldView,
 * then initializes it.
 */
using Assets.Scripts.Scenes.Components.Elements;
using Assets.Scripts.System.Factories.Configurators.Model;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators {
    public class ShieldConfigurator : SetDefaultPropsConfigurator<ShieldViewConfigOptions> {
        protected override void Configure(GameObject o, GameObjectCreatorParams param, ShieldViewConfigOptions config) {
            var shieldView = o.GetComponent<ShieldView>();
            shieldView.AnimationTime = config.AnimationTime;
            shieldView.AnimateShield = config.AnimateShield;
            shieldView.Radius = config.Radius;
            shieldView.ShieldColor = config.ShieldColor;
            // Called only after all four values are assigned, so Initialize works with the
            // configured values.
            shieldView.Initialize();
        }
    }
}
