/*
 * Overrides Configure with an empty body and doesn't call the base Configure, so this step changes
 * nothing on dashing effect objects.
 */
using Assets.Scripts.System.Factories.Configurators.Model;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators
{
    public class DashingFxViewConfigurator : SetDefaultPropsConfigurator<DashingFxViewConfigOptions>
    {
        protected override void Configure(GameObject o, GameObjectCreatorParams param, DashingFxViewConfigOptions config)
        {
        }
    }
}
