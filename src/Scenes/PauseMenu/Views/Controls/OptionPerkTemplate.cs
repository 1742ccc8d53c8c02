/*
 * Pause menu row for a perk. It fills the perk's name, description and active count from the item,
 * and that text is set only in DoStart.
 */
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.System.Features.Perks;
using Assets.Scripts.System.Resources;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.PauseMenu.Views.Controls
{
    class OptionPerkTemplate : ListViewItem<IPerk>
    {
        public Text Name;
        public Text Description;
        public Text Count;

        public override void DoStart()
        {
            Name.text = ResourceHelper.GetName(Item);
            Description.text = ResourceHelper.GetDescription(Item);
            Count.text = Item.ActiveCount.ToString();
        }
    }
}
