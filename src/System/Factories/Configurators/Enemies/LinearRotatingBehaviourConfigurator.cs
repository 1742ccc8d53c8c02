/*
 * Rotation configurator for constant spin. It accepts a non-null behaviour that has a Torque,
 * unfreezes rotation and adds a LinearRotatingBehaviour.
 */
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Factories.Configurators.Enemies;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators.Enemies
{
    public class LinearRotatingBehaviourConfigurator : RotationBehaviourConfiguratorBase
    {
        public override bool CanConfigure(RotationBehaviour behaviour)
        {
            if (base.CanConfigure(behaviour))
            {
                // objeto gira solo si linear torque
                return behaviour.Torque != null;
            }
            return false;
        }
        public override void Configure(RotationBehaviour behaviour, GameObject o, GameObjectCreatorParams param, EnemySpacecraftViewConfigOptions config)
        {
            // EnemySpacecraftViewConfigurator freezes rotation before rotation configurators run,
            // so spin needs it released here.
            o.SetFreezeRotation(false);
            var rotatingComponent = o.AddComponent<LinearRotatingBehaviour>();
            // CanConfigure requires Torque, so the fallback is reached only when Configure is
            // called without that check; the int overload returns 30 to 59.
            rotatingComponent.Torque = behaviour.Torque ?? Random.Range(30,60);
        }
    }
}
