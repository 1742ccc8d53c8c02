/*
 * Continuously swings an Image's colour back and forth between the colour it had at Start and
 * LerpColor.
 */
using Assets.Scripts.IOToolkit.Views;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.System.Behaviours
{
    public class ImageColorLerpBehaviour : ViewBase
    {
        public Image Image;
        public float Speed=1.5f;
        public Color LerpColor;
        private Color _initialColor;

        protected override void Start()
        {
            base.Start();
            _initialColor = Image.color;
        }

        private void Update()
        {
            // PingPong rises from 0 to 1 and falls back; with Speed 1.5 a full cycle takes about
            // 1.33 seconds.
            Image.color = Color.Lerp(_initialColor, LerpColor, Mathf.PingPong(Time.time*Speed, 1));
        }
    }
}
