
/*
 * UI context for this scene; it passes false to the base constructor and adds nothing else.
 */
namespace Assets.Scripts.Scenes.StellarNet
{
    public class StellarNetContext : UiContextBase
    {
        public StellarNetContext() : base(false)
        {
            
        }
    }
}
