/*
 * Shows a boss count as "count / total" and a badge sprite that is enabled only when the count is
 * above zero.
 */
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.Ui;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.StellarNet.Controls
{
    public class StellarNetBossBadge : ViewBase
    {
        public Text Count;
        public Image Badge;

        /// <summary>
        /// Badge tier passed to BadgeHelpers along with the boss id. It defaults to "bronze".
        /// </summary>
        public string BadgeType = "bronze";

        public void SetBossCount(string bossId, int count, int total)
        {
            Count.text = count + " / " + total;

            Badge.enabled = count > 0;

            if (Badge.enabled)
            {
                Badge.sprite = BadgeHelpers.GetBossBadge(bossId, BadgeType);
            }
        }
    }
}
