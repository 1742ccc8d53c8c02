/*
 * Base for bool-typed menu entries; its DoStart does nothing, leaving start work to subclasses.
 */
using Assets.Scripts.Scenes.Components.Ui.Primitives;

namespace Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components
{
    using global::System;
    using global::System.Collections.Generic;

    public class MenuDataTemplate : ListViewItem<bool>
    {
        public override void DoStart()
        {
            
        }
    }
}
