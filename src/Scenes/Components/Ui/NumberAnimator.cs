/*
 * Counts the attached text up or down toward Value in steps instead of jumping to it. Update runs
 * on a fixed schedule in unscaled time. Each due tick closes a tenth of the gap, snaps to the
 * target once within 1 of it, and then writes the number using FormatString.
 */
namespace Assets.Scripts.Scenes.Components.Ui
{
    using Assets.Scripts.IOToolkit.Views;

    using UnityEngine;
    using UnityEngine.UI;

    public class NumberAnimator : ViewBase
    {
        private Text _text;

        private float _nextAction;

        private float _currValue;

        public float AnimationSpeed = 0.01f;

        public string FormatString = "F1";

        public float Value { get; set; }

        protected override void Start()
        {
            base.Start();
            this._text = this.GetComponent<Text>();
            this._nextAction = Time.time;
            this._currValue = 0;
        }

        private void Update()
        {
            if (this._nextAction > Time.unscaledTime)
            {
                return;
            }

            // The schedule advances by a fixed step rather than from the current time, so once it
            // falls behind, every frame counts as a tick.
            this._nextAction += this.AnimationSpeed;
            if (this._currValue == this.Value)
            {
                return;
            }

            var diff = this.Value - this._currValue;
            if (Mathf.Abs(diff) <= 1)
            {
                this._currValue = this.Value;
            }
            else
            {
                // Going from 0 toward 100, the shown values are 10, 19, 27.1 and so on, until the
                // gap is 1 or less.
                this._currValue += diff / 10;

            }

            this._text.text = this._currValue.ToString(this.FormatString);
        }
    }
}
