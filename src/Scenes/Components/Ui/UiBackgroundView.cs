/*
 * Scrolls every child RectTransform horizontally as a moving background. Each fixed step, elements
 * anchored at x 0.9 or more move right and the others move left, faster for later children. Once
 * an element's anchored x reaches 2400 in magnitude, it is re-anchored to the opposite side and
 * placed at the world origin.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Scenes.Components.Ui
{
    public class UiBackgroundView : Assets.Scripts.IOToolkit.Views.ViewBase
    {
        public float Scale;
        private List<RectTransform> _bgElements;

        protected override void Start()
        {
            base.Start();
            // The root's own RectTransform is excluded, so only the children move.
            _bgElements = gameObject
                .GetComponentsInChildren<RectTransform>()
                .Except(new[]
                {
                    gameObject.GetComponent<RectTransform>()
                })
                .ToList();
        }

        private void FixedUpdate()
        {
            var bgElements = _bgElements.ToArray();
            for (var i = 0; i < bgElements.Length; ++i)
            {
                // The first term does not scale with time. With Scale 1, i 0 and a step of 0.02,
                // the move is 10 + 10 * 1 * 0.02 = 10.2 units.
                var movement = new Vector3(Scale * 10 + (Scale * 10) * (i + 1) * Time.deltaTime, 0);
                var bg = _bgElements[i];
                if (bg.anchorMin.x >= 0.9)
                {
                    bg.transform.position += movement;
                }
                else
                {
                    bg.transform.position -= movement;
                }

                if (Mathf.Abs(bg.anchoredPosition.x) >= 2400)
                {
                    // An anchor of exactly 1.0 flips to 0, and any other value flips to 1; anchors
                    // and pivot all take the new value.
                    var xVal = bg.anchorMin.x == 1.0f ? 0 : 1;
                    var newPos = new Vector2(xVal, bg.anchorMin.y);
                    bg.anchorMin = bg.anchorMax = bg.pivot = newPos;
                    bg.transform.position = new Vector3(0, 0);
                }
            }
        }
    }
}
