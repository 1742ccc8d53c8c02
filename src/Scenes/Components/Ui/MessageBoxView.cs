/*
 * Slides a message panel up into view with a title and message, then slides it back down after a
 * delay. Start records where the panel was placed and moves it out of sight below that spot. Show
 * and Close only set a target position, and FixedUpdate eases the panel toward that target on each
 * physics step.
 */
namespace Assets.Scripts.Scenes.Components.Ui
{
    using global::System.Collections;

    using Assets.Scripts.IOToolkit.Views;
    using Assets.Scripts.System.Services;

    using UnityEngine;
    using UnityEngine.UI;

    public class MessageBoxView : ViewBase, IMessageBoxService
    {
        public Text Title;

        public Text Message;

        private RectTransform _transform;

        private Vector3 _showingPosition;

        private Vector3 _targetPosition;

        protected override void Start()
        {
            base.Start();
            this._transform = this.GetComponent<RectTransform>();
            this._showingPosition = this._transform.localPosition;
            // The panel starts hidden two heights lower: a panel 100 units tall begins 200 units
            // below where it was placed in the scene.
            this._transform.localPosition -= new Vector3(0, this._transform.sizeDelta.y * 2);
            this._targetPosition = this._transform.localPosition;
        }

        private void Show()
        {
            this._targetPosition = this._showingPosition;
        }

        private void Close()
        {
            this._targetPosition = this._showingPosition - new Vector3(0, this._transform.sizeDelta.y * 2);
        }

        private void FixedUpdate()
        {
            if (this._transform.localPosition == this._targetPosition)
            {
                return;
            }

            var diff = this._targetPosition - this._transform.localPosition;
            // Each step covers 8% of the remaining vertical gap. The x and z parts of the gap are
            // scaled to zero, so only the height changes.
            this._transform.localPosition += Vector3.Scale(diff, new Vector3(0, 0.08f));
        }


        public void Show(string title, string message, float showTime = 3f)
        {
            this.Title.text = title;
            this.Message.text = message;
            this.Show();
            // Every call starts its own timer, so a timer from an earlier Show can close a message
            // that was shown later.
            this.StartCoroutine(this.CloseAfter(showTime));
        }

        private IEnumerator CloseAfter(float showTime)
        {
            yield return new WaitForSeconds(showTime);
            this.Close();
        }
    }
}
