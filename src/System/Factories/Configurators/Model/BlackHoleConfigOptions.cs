/*
 * Options for a black hole effect: lifetime, target object, core damage per second and damage
 * radius.
 */
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class BlackHoleConfigOptions : GameObjectConfigurationOptions
    {      
        public BlackHoleConfigOptions()
        {
            // Defaults to 0.01; an object initializer that sets DamageRadius runs after this
            // constructor and replaces the value.
            DamageRadius = .01f;
        }

        public float Lifetime { get; set; }

        public GameObject Target { get; set; }

        public float CoreDamagePerSecond { get; set; }

        public float DamageRadius { get; set; }
    }
}
