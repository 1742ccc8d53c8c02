/*
 * UI context for the spacecraft selection menu, built with false and adding no bindings of its
 * own.
 */
namespace Assets.Scripts.Scenes.SpacecraftSelectionMenu
{
    public class SpacecraftSelectionMenuContext : UiContextBase
    {
        public SpacecraftSelectionMenuContext() : base(false) { }

        public override void MapBindings()
        {
            base.MapBindings();
        }
    }
}
