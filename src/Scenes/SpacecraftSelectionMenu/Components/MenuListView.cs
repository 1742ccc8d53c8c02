/*
 * ListView specialised to bool items, the item type of MenuDataTemplate entries.
 */
using Assets.Scripts.Scenes.Components.Ui.Primitives;

namespace Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components
{
    using global::System;
    using global::System.Collections.Generic;

    public class MenuListView : ListView<bool>
    {
    } 
}
