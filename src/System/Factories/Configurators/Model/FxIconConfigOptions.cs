/*
 * Options choosing an effect icon's movement. Speed and Lifetime are plain fields that default to
 * 4 and 0.8 seconds.
 */
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class FxIconConfigOptions : GameObjectConfigurationOptions
    {
        public FxBehaviours Behaviours { get; set; }

        public Transform Target { get; set; }

        public float Speed = 4;

        public float Lifetime = .8f; //In seconds
    }
}
