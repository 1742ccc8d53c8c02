/*
 * Motion styles for effects: upwards, radial, or fading toward a target.
 */
namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public enum FxBehaviours
    {
        Upwards, Radial, FadeToTarget
    }
}
