/*
 * Adds one movement behaviour component to a newly created effect icon. The component is chosen
 * from the options' Behaviours value. Only the fade-to-target path copies further option values
 * onto its component; the radial and upwards paths add their component and set nothing on it.
 */
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Factories.Configurators.Model;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators
{
    public class FxIconConfigurator : SetDefaultPropsConfigurator<FxIconConfigOptions>
    {
        protected override void Configure(GameObject o, GameObjectCreatorParams param, FxIconConfigOptions config)
        {
            switch (config.Behaviours)
            {
                case FxBehaviours.Radial:
                    SetupRadialFx(o, config);
                    break;
                case FxBehaviours.FadeToTarget:
                    SetupFadeToTarget(o, config);
                    break;
                case FxBehaviours.Upwards:
                // Upwards and any value not matched above share this branch, so an unset or
                // unknown Behaviours value still gets an UpwardFxBehaviour.
                default:
                    SetupUpwardsFx(o, config);
                    break;
            }
        }

        private void SetupFadeToTarget(GameObject gameObject, FxIconConfigOptions config)
        {
            // Target, Speed and Lifetime come straight from the options. If they are left
            // untouched, that means a speed of 4 and a lifetime of 0.8 seconds.
            var fadeToTargetFxBehaviour = gameObject.AddComponent<FadeToTargetFxBehaviour>();
            fadeToTargetFxBehaviour.Target = config.Target;
            fadeToTargetFxBehaviour.Speed = config.Speed;
            fadeToTargetFxBehaviour.Lifetime = config.Lifetime;
        }

        private void SetupRadialFx(GameObject gameObject, FxIconConfigOptions config)
        {
            gameObject.AddComponent<RadialFxBehaviour>();
        }

        private void SetupUpwardsFx(GameObject gameObject, FxIconConfigOptions config)
        {
            gameObject.AddComponent<UpwardFxBehaviour>();
        }
    }
}
