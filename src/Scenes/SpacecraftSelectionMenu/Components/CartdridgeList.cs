/*
 * ListView of CartdridgeInfo items, configured at runtime by the cartridge selection menu item.
 */
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.System.ViewModels;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components
{
    public class CartdridgeList : ListView<CartdridgeInfo>
    {

    }
}
