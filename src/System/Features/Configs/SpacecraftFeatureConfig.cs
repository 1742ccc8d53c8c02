/*
 * Two configs that hand a spacecraft model to features: the first pairs the model with its scene
 * GameObject for features that act on the player's object, and the second makes one spacecraft
 * both the source and the target of an observable feature.
 */
using Assets.Scripts.System.Models.Spacecraft;
using UnityEngine;

namespace Assets.Scripts.System.Features.Configs
{
    public class SpacecraftFeatureConfig : FeatureConfig
    {
        public SpacecraftFeatureConfig(Spacecraft spacecraft, GameObject gameObject)
        {
            Spacecraft = spacecraft;
            GameObject = gameObject;
        }

        public Spacecraft Spacecraft { get; private set; }

        public GameObject GameObject { get; private set; }
    }

    public class SpacecraftObservableFeatureConfig : ObservableFeatureConfig
    {
        public SpacecraftObservableFeatureConfig(Spacecraft c)
        {
            Source = c;
            Target = c; //for the moment
        }
    }
}
