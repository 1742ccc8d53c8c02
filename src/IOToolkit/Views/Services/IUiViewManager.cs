/*
 * Registers and unregisters UI views, and moves a given parent context to the foreground.
 */
namespace Assets.Scripts.IOToolkit.Views.Services
{
    public interface IUiViewManager
    {
        void RegisterView(UiViewBase view);
        void UnregisterView(UiViewBase view);
        void SetForeground(Contexts.ContextViewBase parentContext);
    }
}
