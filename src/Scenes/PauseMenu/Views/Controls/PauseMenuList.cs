/*
 * Concrete list view type for the pause menu's untyped items.
 */
using Assets.Scripts.Scenes.Components.Ui.Primitives;

namespace Assets.Scripts.Scenes.PauseMenu.Views.Controls
{
    public class PauseMenuList : ListView<object>
    {

    }
}
