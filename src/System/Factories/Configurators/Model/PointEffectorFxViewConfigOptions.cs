/*
 * Options for a point effector's visual effect: whether it shows attraction or repulsion, and its
 * radius.
 */
namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class PointEffectorFxViewConfigOptions : GameObjectConfigurationOptions
    {
        public enum PointEffectorFxMode
        {
            Attracting,
            Repelling
        }

        public PointEffectorFxMode FxDirection { get; set; }
        public float Radius { get; set; }
    }
}
