/*
 * Fills one mission card from a mission object: name and description text, a sprite for the card's
 * mission type, a green background when the mission is complete, a completion mark and an optional
 * progress readout. SetMission is the entry point. It calls HandleProgress only for unfinished
 * missions that have progress. The original background colour and the full bar width are cached on
 * first use, so later calls can restore or rescale them.
 */
namespace Assets.Scripts.Scenes.Components.Ui
{
    using global::System.Linq;

    using Assets.Scripts.IOToolkit.Views;
    using Assets.Scripts.System.Resources;
    using Assets.Scripts.System.Slam.Milestones;

    using UnityEngine;
    using UnityEngine.UI;

    public class MissionView : ViewBase
    {
        public MissionType Type;

        public Text Name;

        public Text Description;

        public Image Image;

        public GameObject CompleteImage;

        public RectTransform ProgressBackground;

        public Text ProgressText;

        private Color _oldBgColor;

        private Image _bg;

        private float? _fullProgressWidth;

        public void SetMission(IMission m, bool isComplete = false, bool showProgress = true)
        {
            gameObject.SetActive(true);

            this.Name.text = ResourceHelper.GetName(m);
            this.Description.text = ResourceHelper.GetDescription(m);

            // The sprite is reloaded only when the current one is not already named after the
            // card's mission type, so repeated updates skip the load.
            if (this.Image != null && this.Image.sprite.name != this.Type.ToString())
            {
                this.Image.sprite = Unity.Helpers.SpriteRendererHelpers.LoadSprite(
                    @"Sprites/UI/Missions/",
                    this.Type.ToString());
            }

            if (isComplete)
            {
                // The background image is looked up once, by a case-insensitive name match among
                // the child images. Its original colour is saved before it is first turned green.
                if (!this._bg)
                {
                    this._bg = this.GetComponentsInChildren<Image>().FirstOrDefault(
                        i => string.Equals(i.name, "background", global::System.StringComparison.OrdinalIgnoreCase));
                    if (this._bg)
                    {
                        this._oldBgColor = this._bg.color;
                    }
                }

                if (this._bg)
                {
                    // Keeps the background's existing alpha, so only its colour changes to green.
                    var tmpColor = Color.green;
                    tmpColor.a = this._bg.color.a;
                    this._bg.color = tmpColor;
                }
            }
            else
            {
                if (this._bg)
                {
                    this._bg.color = this._oldBgColor;
                }
            }

            if (this.CompleteImage)
            {
                this.CompleteImage.SetActive(isComplete);
            }

            if (showProgress && !isComplete && m.HasProgress)
            {
                this.HandleProgress(m);
            }
            else
            {
                // A card without progress text has nothing to hide and stops here.
                if (this.ProgressText == null)
                {
                    return;
                }

                this.ProgressText.gameObject.SetActive(false);
                this.ProgressBackground.gameObject.SetActive(false);
            }
        }

        private void HandleProgress(IMission mission)
        {
            if (this.ProgressText == null)
            {
                return;
            }

            var rate = (mission.Progress / mission.Goal);
            // Progress of exactly 100 is shown as the rate formatted as a percentage. Any other
            // value is shown as a pair such as 3/10.
            if (mission.Progress == 100)
            {
                this.ProgressText.text = (rate).ToString("P");
            }
            else
            {
                this.ProgressText.text = string.Format("{0}/{1}", mission.Progress, mission.Goal);
            }

            // Scales the width stored on the first call, so repeated calls show the same bar.
            if (!this._fullProgressWidth.HasValue)
            {
                this._fullProgressWidth = this.ProgressBackground.sizeDelta.x;
            }

            // With a stored full width of 200 and a rate of 0.5, the bar becomes 100 wide and
            // keeps its height.
            this.ProgressBackground.sizeDelta = new Vector2(this._fullProgressWidth.Value * rate, this.ProgressBackground.sizeDelta.y);
        }
    }
}
