/*
 * Fades a sprite toward full transparency, keeping the RGB it had at Start, by lerping its colour
 * a fixed fraction each physics step.
 */
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    [RequireComponent(typeof (SpriteRenderer))]
    public class FadeOutBehaviour : ComponentMonoBehaviour<SpriteRenderer>
    {
        public int FadeTime = 1;
        private Color _targetColor;

        protected override void Start()
        {
            base.Start();
            _targetColor = new Color(Component.color.r, Component.color.g, Component.color.b, 0);
        }


        private void FixedUpdate()
        {
            // The fraction is fixedDeltaTime*FadeTime; e.g. 0.02*1 moves 2% of the remaining gap,
            // so alpha nears zero without quite reaching it.
            Component.color = Color.Lerp(Component.color, _targetColor, Time.fixedDeltaTime*FadeTime);
        }
    }
}
