/*
 * ListView of WeaponSlot items, the item type of the weapon-slot Ready button template.
 */
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;

namespace Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components
{
    using global::System;
    using global::System.Collections.Generic;

    public class WeaponSlotListView : ListView<WeaponSlot>
    {
    }
}
