/*
 * Copies point-effector settings from the config onto the object's PointEffector2D and
 * CircleCollider2D, then starts its PointEffectorView in a state picked from the sign of the
 * force.
 */
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Slam;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators {
    public class PointEffectorConfigurator : SetDefaultPropsConfigurator<PointEffectorConfigOptions> {
        protected override void Configure(GameObject o, GameObjectCreatorParams param, PointEffectorConfigOptions config) {
            var pointEffector = o.GetComponent<PointEffector2D>();
            pointEffector.forceMagnitude = config.ForceMagnitude;
            pointEffector.forceMode = config.ForceMode;
            // The collider mask limits which layers the effector acts on.
            pointEffector.colliderMask = config.EffectLayers;

            var circle = o.GetComponent<CircleCollider2D>();
            circle.radius = config.Radius;

            var effector = o.GetComponent<Scenes.Components.Elements.PointEffectorView>();
            // Only a strictly positive magnitude counts as attracting, so a force of 0 or -5 takes
            // the Repelling branch.
            if (config.ForceMagnitude > 0) {
                effector.Initialize(Scenes.Components.Elements.PointEffectorView.EffectorState.Attracting);
            } else {
                effector.Initialize(Scenes.Components.Elements.PointEffectorView.EffectorState.Repelling);
            }
        }
    }
}
