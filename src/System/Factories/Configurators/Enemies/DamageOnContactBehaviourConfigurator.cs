/*
 * Spawns a damage-over-time projectile on the enemy, using the damage per second from the
 * spacecraft's enemy configuration. The final argument is true only when DamageAll is true.
 */
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Factories.Configurators.Enemies;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators.Enemies
{
    public class DamageOnContactBehaviourConfigurator : EnemyBehaviourConfiguratorBase<DamageOnContactBehaviour>
    {
        [Inject]
        public InjectionProxy<SpawnController> SpawnControllerProxy { get; set; }

        public override void Configure(DamageOnContactBehaviour behaviour, GameObject o, GameObjectCreatorParams param, EnemySpacecraftViewConfigOptions config)
        {
            const bool trueBool = true;
            // The values are read from config.Spacecraft.EnemyConfiguration.DamageOnContact and
            // not from the behaviour parameter.
            float damage = config.Spacecraft.EnemyConfiguration.DamageOnContact.DamagePerSecond;
            // Any value other than true, including an unset one, takes the else branch and passes
            // false.
            if (config.Spacecraft.EnemyConfiguration.DamageOnContact.DamageAll == trueBool)
            {
                SpawnControllerProxy.Proxy.SpawnDamageOverTimeProjectile(damage, o, true);
            }
            else
            {
                SpawnControllerProxy.Proxy.SpawnDamageOverTimeProjectile(damage, o, false);
            }
        }
    }
}
