/*
 * Sets up only the head part of the homunculus. It aims the head at the player with a fixed
 * angular speed of 270. It then reruns the enemy spacecraft setup on the same object, using the
 * head part as the spacecraft.
 */
using Assets.Scripts.Scenes.Levels.Views.Bosses;
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Modules.Weapons;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators
{
    public class HomunculusConfigurator : SetDefaultPropsConfigurator<HomunculusViewConfigOptions>
    {
        [Inject]
        public EnemySpacecraftViewConfigurator EnemySpacecraftViewConfigurator { get; set; }

        protected override void Configure(GameObject o, GameObjectCreatorParams param, HomunculusViewConfigOptions config)
        {
            // A null part or any part that is not the head gets no setup from this configurator.
            if (config.HomunculusPart == null || config.HomunculusPart.PartType != HomunculusPartType.Head)
            {
                return;
            }

            var lookAtBehaviour = o.GetComponent<LookAtBehaviour>();
            lookAtBehaviour.Target = config.PlayerView.transform;
            lookAtBehaviour.AngularSpeed = 270;
            // Assigned before the reconfiguration below, which is passed the same param.
            config.Spacecraft = config.HomunculusPart;

            //Reconfigure spacecraft as an enemy spacecraft (base for the homunculus core)
            EnemySpacecraftViewConfigurator.Configure(o, param);
            // Set after the reconfiguration, so this new DamageOnContactBehaviour replaces any
            // that was set during it.
            config.HomunculusPart.EnemyConfiguration.DamageOnContact = new DamageOnContactBehaviour();
        }
    }
}
