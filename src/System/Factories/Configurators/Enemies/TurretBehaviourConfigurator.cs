/*
 * Adds a weapons module to the enemy and gets its turret objects, configured with weapons through
 * GetAndConfigureTurretWeapons. Each turret then gets the turret's rotation behaviour and default
 * parameters.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Factories.Configurators.Enemies;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators.Enemies
{
    public class TurretBehaviourConfigurator : EnemyBehaviourConfiguratorBase<TurretBehaviour>
    {
        [Inject]
        public WeaponController WeaponController { get; set; }

        /// <summary>
        /// Holds the turrets from the most recent Configure call and is overwritten on each call.
        /// </summary>
        protected IEnumerable<GameObject> Turrets;

        [Inject]
        public BehaviourConfigurationContainer BehaviourConfigurationContainer { get; set; }

        public override void Configure(TurretBehaviour behaviour, GameObject o, GameObjectCreatorParams param, EnemySpacecraftViewConfigOptions config)
        {
            o.AddComponent<WeaponsModuleView>();
            
            Turrets = o.GetAndConfigureTurretWeapons(config, WeaponController);
            foreach (var turret in Turrets)
            {
                // Rotation is applied to each turret object, not to the enemy body.
                BehaviourConfigurationContainer.ConfigureRotation(behaviour.Rotation, turret, param, config);
                turret.SetDefaultParameters(param);
            }
        }
    }
}
