/*
 * Places a black hole at its target's position, creating a target at the world origin when none is
 * given. It initialises the black hole view with that target and lifetime. It then asks the spawn
 * controller, reached through an injection proxy, for a damage-over-time projectile attached to
 * the black hole, and sizes its circle collider to the damage radius.
 */
using UnityEngine;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.Scenes.Components.Elements;

namespace Assets.Scripts.System.Factories.Configurators
{
    public class BlackHoleConfigurator : SetDefaultPropsConfigurator<BlackHoleConfigOptions>
    {
        [Inject]
        public InjectionProxy<SpawnController> SpawnControllerProxy { get; set; }

        protected override void Configure(GameObject o, GameObjectCreatorParams param, BlackHoleConfigOptions config)
        {
            // Unity's bool conversion treats both a null target and a destroyed target as missing.
            if (!config.Target)
            {
                config.Target = new GameObject("Black Hole Target");
                config.Target.transform.position = new Vector3(0, 0, 0);
            }

            o.transform.position = config.Target.transform.position;
            o.GetComponent<BlackHoleView>().Initialize(config.Target, config.Lifetime);

            // The spawned object must carry a CircleCollider2D, and its radius sets the area that
            // takes core damage.
            GameObject spawned = SpawnControllerProxy.Proxy.SpawnDamageOverTimeProjectile(config.CoreDamagePerSecond, o, true);
            spawned.GetComponent<CircleCollider2D>().radius = config.DamageRadius;
        }
    }
}
