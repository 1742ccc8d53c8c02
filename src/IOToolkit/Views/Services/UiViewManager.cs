/*
 * Global static slot holding the active view manager; it is null until something assigns it.
 */
namespace Assets.Scripts.IOToolkit.Views.Services
{
    public static class UiViewManager
    {
        public static IUiViewManager ViewManager;
    }
}
