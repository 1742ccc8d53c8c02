/*
 * Marker view that adds nothing to ViewBase.
 */
using Assets.Scripts.IOToolkit.Views;

namespace Assets.Scripts.Scenes.Levels.Views.FX
{
    public class LuckIconView : ViewBase
    {
        public LuckIconView()
        {
        }
    }
}
