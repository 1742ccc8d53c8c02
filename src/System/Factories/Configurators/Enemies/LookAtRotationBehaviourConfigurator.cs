/*
 * Rotation configurator that makes an enemy face the player. It accepts behaviours with
 * LookAtPlayer true and adds a look-at behaviour with AngularSpeed, which defaults to 20.
 */
using Assets.Scripts.System.Factories.Configurators.Enemies;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators.Enemies
{
    public class LookAtRotationBehaviourConfigurator : RotationBehaviourConfiguratorBase
    {
        public override bool CanConfigure(RotationBehaviour behaviour)
        {
            const bool trueBool = true;

            if (base.CanConfigure(behaviour))
            {
                // An unset or false LookAtPlayer is rejected.
                return behaviour.LookAtPlayer == trueBool;
            }
            return false;
        }

        public override void Configure(RotationBehaviour behaviour, GameObject o, GameObjectCreatorParams param, EnemySpacecraftViewConfigOptions config)
        {
            // Rotation was frozen earlier by EnemySpacecraftViewConfigurator, so it must be
            // released before turning.
            o.SetFreezeRotation(false);
            // Adding LookAtPlayerBehaviour
            o.AddLookAtBehaviour(config, behaviour.AngularSpeed ?? 20);
        }
    }
}
