/*
 * Draws a stat as a bar measured against its initial value. The default bar marks the initial
 * value, a plus segment extends past it for gains, and a minus segment shows the shortfall for
 * losses. The number and the percent change are placed just past the bar's end. The default
 * image's width is read once and reused as the 100% length, and SetProp resets every segment
 * before sizing it.
 */
namespace Assets.Scripts.Scenes.Components.Ui
{
    using global::System;

    using Assets.Scripts.IOToolkit.Views;
    using Assets.Scripts.System.Behaviours;

    using UnityEngine;
    using UnityEngine.UI;

    public class PerkAwareStatusBar : ViewBase
    {
        public Image Default;

        public Image Plus;

        public Image Minus;

        public Image Border;

        public StringResourceTextSetter Text;

        public Text Value;

        public Text Percentage;

        public float ValueOffset = 6;

        public float PercentageOffset = 30;

        private float _defaultWidth;

        protected override void Start()
        {
            base.Start();
            this.UpdateDefault();
        }

        public void SetProp(float value, float initialValue, string propNameId)
        {
            this.UpdateDefault();
            // The width is in proportion to the initial value. With a default width of 200 and an
            // initial value of 100, a value of 150 gives 300 and a value of 50 gives 100.
            var sizeX = (value * this._defaultWidth) / initialValue;

            this.Text.UpdateResource(propNameId);

            // reset the elements
            this.SetSize(this.Plus, 0);
            this.SetSize(this.Minus, 0);
            this.SetSize(this.Border, this._defaultWidth);
            this.SetSize(this.Default, this._defaultWidth);

            // The number is placed after whichever is longer, the bar's end or the default width.
            this.SetValue(Math.Max(this._defaultWidth, sizeX), value, initialValue);

            if (value > initialValue)
            {
                // For 150 of 100 with width 200, the plus segment is 100 wide and the border 300.
                // For 50, the minus segment is 100, the default shrinks to 100, and the border
                // stays at 200.
                this.SetSize(this.Plus, sizeX - this._defaultWidth);
                this.SetSize(this.Border, sizeX);
            }
            else if (value < initialValue)
            {
                this.SetSize(this.Minus, this._defaultWidth - sizeX);
                this.SetSize(this.Default, sizeX);
            }
        }

        private void UpdateDefault()
        {
            // Zero means the width has not been read yet. Reading it here lets SetProp work even
            // when it runs before this view's Start.
            if (this._defaultWidth == 0)
            {
                this._defaultWidth = (this.Default.gameObject.transform as RectTransform).sizeDelta.x;
            }
        }

        private void SetValue(float x, float value, float initial)
        {
            this.SetPosition(this.Value, x, this.ValueOffset);
            this.Value.text = value.ToString("F1");

            var ratio = value / initial;
            if (ratio > 1)
            {
                this.Percentage.color = this.Plus.color;
                // A ratio of 1.5 shows +50% and a ratio of 0.75 shows -25%, with the exact format
                // taken from the current culture.
                this.Percentage.text = string.Format("(+{0})", (ratio - 1).ToString("P"));
            }
            else if (ratio < 1)
            {
                this.Percentage.color = this.Minus.color;
                this.Percentage.text = string.Format("(-{0})", (1 - ratio).ToString("P"));
            }
            else
            {
                // An unchanged value clears the percentage text and leaves its colour as it was.
                this.Percentage.text = string.Empty;
            }
        }

        private void SetPosition(Text t, float x, float offset)
        {
            t.gameObject.transform.localPosition = new Vector3(x + offset, t.gameObject.transform.localPosition.y);
        }

        private float SetSize(Image plus, float f)
        {
            var rt = plus.gameObject.transform as RectTransform;
            rt.sizeDelta = new Vector2(f, rt.sizeDelta.y);
            return f;
        }
    }
}
