/*
 * ListView of Weapon items; it adds nothing to the generic list behaviour.
 */
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components
{
    using global::System;
    using global::System.Collections.Generic;

    public class WeaponListView : ListView<Weapon>
    {
    } 
}
