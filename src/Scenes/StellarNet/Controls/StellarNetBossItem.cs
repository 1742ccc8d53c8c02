/*
 * Fills one selectable boss row from a BossInfo. It sets the title and the fight and win counts,
 * then passes three badge widgets the boss id, the matching badge count and the total number of
 * playable spacecraft.
 */
using Assets.Scripts.IOToolkit.Resources;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.StellarNet.Models;
using Assets.Scripts.System.Resources;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.StellarNet.Controls
{
    public class StellarNetBossItem : SelectableItem<BossInfo>
    {
        public Text Title;
        public Text Fights;
        public Text Wins;
        public StellarNetBossBadge BronzeBadge;
        public StellarNetBossBadge SilverBadge;
        public StellarNetBossBadge GoldBadge;

        public override void DoStart()
        {
            // A boss with zero appearances shows the locked placeholder instead of its name. Its
            // fight and win counts are still written, so it reads as 0 fights.
            Title.text = Item.Appearances != 0 ? Item.Name : StellarNetResources.LockedElement;
            Fights.text = Item.Appearances.ToString();
            Wins.text = Item.Wins.ToString();
            BronzeBadge.SetBossCount(Item.Id, Item.BronzeBadges, Item.TotalSpacecrafts);
            SilverBadge.SetBossCount(Item.Id, Item.SilverBadges, Item.TotalSpacecrafts);
            GoldBadge.SetBossCount(Item.Id, Item.GoldBadges, Item.TotalSpacecrafts);
        }
    }
}
