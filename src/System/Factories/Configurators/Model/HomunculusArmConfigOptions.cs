/*
 * Enemy options plus the arm's attack flag, wiggle effect time and lifetime, which are copied onto
 * the arm view.
 */
namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class HomunculusArmConfigOptions : EnemySpacecraftViewConfigOptions
    {
        public bool IsAttacking { get; set; }
        public float WigglingEffectTime { get; set; }
        public float Lifetime { get; set; }
    }
}
