/*
 * Rotation configurator for sweeping between angles. It accepts behaviours with at least two
 * angles and adds a sweeping behaviour, which is ping-pong by default.
 */
using Assets.Scripts.System.Factories.Configurators.Enemies;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators.Enemies
{
    public class SweepingRotationBehaviourConfigurator : RotationBehaviourConfiguratorBase
    {
        public override bool CanConfigure(RotationBehaviour behaviour)
        {
            if (base.CanConfigure(behaviour))
            {
                // Check that angle count is greater than one
                return behaviour.Angles != null && behaviour.Angles.Count > 1;
            }
            return false;
        }
        public override void Configure(RotationBehaviour behaviour, GameObject o, GameObjectCreatorParams param, EnemySpacecraftViewConfigOptions config)
        {
            // This undoes the rotation freeze applied earlier by EnemySpacecraftViewConfigurator.
            o.SetFreezeRotation(false);

            var angles = behaviour.Angles;
            // An unset AngularSpeed defaults to 20 and an unset PingPong defaults to true.
            var speed = behaviour.AngularSpeed ?? 20;
            var pingPong = behaviour.PingPong ?? true;

            o.AddSweepingBehaviour(angles, speed, pingPong);
        }
    }
}
