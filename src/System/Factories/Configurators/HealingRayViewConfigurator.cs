/*
 * Gives the ray view the parent transform from the options. The HealingRayView component must
 * already be on the created object; if it is missing, GetComponent returns null and the call
 * throws.
 */
using Assets.Scripts.Scenes.Levels.Views.FX;
using Assets.Scripts.System.Factories.Configurators.Model;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators
{
    public class HealingRayViewConfigurator : SetDefaultPropsConfigurator<HealingRayViewConfigOptions>
    {
        protected override void Configure(GameObject o, GameObjectCreatorParams param, HealingRayViewConfigOptions config)
        {
            o.GetComponent<HealingRayView>()
                .Initialize(config.Parent);
        }
    }
}
