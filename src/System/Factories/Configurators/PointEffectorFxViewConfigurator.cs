/*
 * Starts the PointEffectorFxView in attracting or repelling mode with the configured radius,
 * picked from the config's FxDirection.
 */
using Assets.Scripts.Scenes.Levels.Views.FX;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Slam;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators {
    public class PointEffectorFxViewConfigurator : SetDefaultPropsConfigurator<PointEffectorFxViewConfigOptions> {
        protected override void Configure(GameObject o, GameObjectCreatorParams param, PointEffectorFxViewConfigOptions config) {
            // Both known modes pass the same Radius and differ only in which initializer runs.
            switch (config.FxDirection) {
                case PointEffectorFxViewConfigOptions.PointEffectorFxMode.Attracting:
                    o.GetComponent<PointEffectorFxView>().InitialzeAsAttracting(config.Radius);
                    break;
                case PointEffectorFxViewConfigOptions.PointEffectorFxMode.Repelling:
                    o.GetComponent<PointEffectorFxView>().InitialzeAsRepelling(config.Radius);
                    break;
                // Any other FxDirection leaves the view uninitialized and only logs an error, and
                // creation still completes.
                default:
                    Debug.LogError("PointEffectorFx was not given a mode.");
                    break;
            }
        }
    }
}
