/*
 * Fills one list entry for a cartridge: a name from its reward type, a count and outline driven by
 * the item's counts, and a sprite chosen by rarity.
 */
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.System.Resources;
using Assets.Scripts.System.ViewModels;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.Components.LevelEnd.Views.Components
{
    public class CartdridgeTemplate : ListViewItem<CartdridgeInfo>
    {
        public Text Name;
        public Text Count;
        public GameObject SelectedOutline;
        public Image Image;

        public override void DoStart()
        {
            // A null or empty reward type leaves the name text unchanged.
            if (!string.IsNullOrEmpty(Item.Cartdridge.RewardType))
            {
                Name.text = ResourceHelper.GetName(Item.Cartdridge.RewardType);
            }

            // An active count above zero shows the outline and "active/total", e.g. 2 of 5 gives
            // "2/5"; zero hides it and shows only the total, "5".
            Binder.Bind(Item, i =>
            {
                SelectedOutline.SetActive(i.ActiveCount > 0);

                if (i.ActiveCount > 0)
                {
                    Count.text = string.Format("{0}/{1}", i.ActiveCount, i.TotalCount);
                }
                else
                {
                    Count.text = i.TotalCount.ToString();
                }
            }, true);

            // The path is the folder plus the rarity's string form, so each rarity needs a
            // matching sprite there.
            Image.sprite = SpriteRendererHelpers.LoadSprite("Sprites/UI/Missions/", Item.Cartdridge.Rarity.ToString());
        }
    }
}
