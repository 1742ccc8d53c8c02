using Assets.Scripts.IOToolkit.Views;

namespace Assets.Scripts.Scenes.Levels.Views
{
    /// <summary>
    /// Marker view with no behaviour of its own.
    /// </summary>
    public class SpacecraftAnimationView : ViewBase
    {
        public SpacecraftAnimationView()
        {
        }
    }
}
