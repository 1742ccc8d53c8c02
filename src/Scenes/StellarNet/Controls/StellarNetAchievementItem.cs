/*
 * List entry for one achievement, showing its name and description, a progress bar with text, and
 * an icon. The icon stays the locked image until the achievement is completed, and completion also
 * fills the bar in CompleteColor.
 */
using System;
using Assets.Scripts.IOToolkit.IOToolkit.Portable.Helpers;
using Assets.Scripts.Scenes.StellarNet.Models;
using Assets.Scripts.System.Behaviours;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.StellarNet.Controls
{
    public class StellarNetAchievementItem : SelectableItem<AchievementInfo>
    {
        public Text Name;
        public Text Description;
        public Text ProgressText;

        public ProgressBarBehaviour ProgressBarBehaviour;

        public Color CompleteColor;

        public Image Image;

        public override void DoStart()
        {
            Name.text = Item.Name;
            Description.text = Item.Description;

            // Starts from the locked sprite, which is replaced only when the achievement is
            // completed.
            Image.sprite = Resources.Load<Sprite>("Sprites/UI/StellarNet/Achievements/LockedAchievement");

            if (Item.HasProgress)
            {
                if (Item.Progress > 0)
                {
                    ProgressBarBehaviour.SetValue(Item.Progress, Item.Goal);
                }

                ProgressBarBehaviour.SetValue(Item.Progress, Item.Goal);
                var format = GetFormat(Item.Progress);
                // Shown progress is capped at the goal, and a completed achievement shows the
                // goal. For example, 12 of 10 displays "10/10".
                var progress = Item.Progress <= Item.Goal && !Item.IsCompleted ? Item.Progress : Item.Goal;

                // Both numbers use the format picked from the raw progress. For example, progress
                // 3 and goal 10 give "3/10", while 2.5 gives "2.50/10.00".
                ProgressText.text = string.Format("{0}/{1}", progress.ToString(format), Item.Goal.ToString(format));
            }
            else
            {
                // Achievements without progress show an empty bar and no text.
                ProgressBarBehaviour.SetValue(0, 100);
                ProgressText.text = string.Empty;
            }

            // Completion sets a full bar in CompleteColor and loads the sprite named by the
            // achievement Id.
            if (Item.IsCompleted)
            {
                ProgressBarBehaviour.SetValue(100, 100);
                ProgressBarBehaviour.GetComponent<Image>().color = CompleteColor;
                Image.sprite = Resources.Load<Sprite>("Sprites/UI/StellarNet/Achievements/" + Item.Id);

                // A goal of zero or less blanks the text instead of showing a count.
                if (Item.Goal <= 0)
                {
                    ProgressText.text = string.Empty;
                }
            }
        }

        private string GetFormat(float value)
        {
            if (DoubleHelpers.IsInteger(value))
            {
                // Whole numbers print without decimals, e.g. 7 as "7" and 0 as "0". Other values
                // get two decimals.
                return "###0";
            }
            return "F2";
        }
    }
}
