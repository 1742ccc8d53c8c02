/*
 * Pause menu list item with no start-up work of its own.
 */
using Assets.Scripts.Scenes.Components.Ui.Primitives;

namespace Assets.Scripts.Scenes.PauseMenu.Views.Controls
{
    public class PauseMenuListItem : ListViewItem<object>
    {
        public override void DoStart()
        {
        }
    }
}
