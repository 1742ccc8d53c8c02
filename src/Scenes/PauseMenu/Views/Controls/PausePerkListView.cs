/*
 * Concrete list view type holding perks for the pause menu.
 */
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.System.Features.Perks;

namespace Assets.Scripts.Scenes.PauseMenu.Views.Controls
{
    public class PausePerkListView : ListView<IPerk>
    {
    }
}
