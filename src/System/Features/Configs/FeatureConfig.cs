/*
 * Configuration types for features. The base class is empty. The observable variant holds an
 * untyped Source and Target, and the player controller variant sets Source to the controller and
 * Target to the spacecraft GameObject.
 */
using Assets.Scripts.System.Controllers;
using UnityEngine;

namespace Assets.Scripts.System.Features.Configs
{
    public class FeatureConfig
    {
    }

    public class ObservableFeatureConfig : FeatureConfig
    {
        public object Source { get; set; }
        public object Target { get; set; }
    }

    public class PlayerControllerObservableFeatureConfig : ObservableFeatureConfig
    {
        public PlayerControllerObservableFeatureConfig(PlayerController c, GameObject spacecraft)
        {
            Source = c;
            Target = spacecraft;
        }
    }
}
