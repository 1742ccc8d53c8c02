/*
 * Binding context for the Nightmare scene that adds nothing beyond the base bindings.
 */
namespace Assets.Scripts.Scenes.Nightmare
{
    public class NightmareContext : UiContextBase
    {
        public NightmareContext() : base(false)
        {
        }

        public override void MapBindings()
        {
            base.MapBindings();
        }
    }
}
