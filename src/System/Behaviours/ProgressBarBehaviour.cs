/*
 * Sets a bar's width in proportion to value/max, taking the width it had at Awake as full.
 */
using Assets.Scripts.IOToolkit.Views;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    public class ProgressBarBehaviour : ViewBase
    {
        private RectTransform _transform;
        private float _maxSize;

        protected override void Awake()
        {
            _transform = GetComponent<RectTransform>();
            _maxSize = _transform.sizeDelta.x;
        }

        public void SetValue(float value, float max)
        {
            // E.g. value 25, max 50, full width 200: 50% gives 100; a max of 0 makes the width
            // non-finite.
            var percentage = value*100/max;
            var actual = (percentage*_maxSize) / 100;

            _transform.sizeDelta = new Vector2(actual, _transform.sizeDelta.y);
        }
    }
}
