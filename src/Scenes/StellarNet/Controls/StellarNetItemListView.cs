/*
 * List view over bool placeholders whose constructor sets ScrollSpeed to 5.
 */
using Assets.Scripts.Scenes.Components.Ui.Primitives;

namespace Assets.Scripts.Scenes.StellarNet.Controls
{
    public class StellarNetItemListView : ListView<bool>
    {
        public StellarNetItemListView()
        {
            ScrollSpeed = 5;
        }
    }
}
