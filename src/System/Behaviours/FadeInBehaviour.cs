/*
 * Fades a UI Image in from transparent to the alpha it had at Start, moving each physics step by a
 * Speed fraction of the remaining gap.
 */
using Assets.Scripts.Unity.Helpers;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.System.Behaviours
{
    [RequireComponent(typeof (Image))]
    public class FadeInBehaviour : ComponentMonoBehaviour<Image>
    {
        public float Speed = 0.08f;
        private float _targetAlpha;

        private float CurrentAlpha { get { return Component.color.a; } }

        protected override void Start()
        {
            base.Start();
            _targetAlpha = Component.color.a;
            Component.ChangeColorAlpha(0);
        }

        private void FixedUpdate()
        {
            if (CurrentAlpha == _targetAlpha) return;
            // E.g. target 1, Speed 0.08: alpha goes 0, 0.08, 0.1536 and so on, slowing as it nears
            // the target.
            var diff = (Speed*(_targetAlpha - CurrentAlpha));
            Component.ChangeColorAlpha(diff +CurrentAlpha);
            // Overshoot is clamped back to the target alpha.
            if (CurrentAlpha > _targetAlpha)
                Component.ChangeColorAlpha(_targetAlpha);
        }
    }
}
