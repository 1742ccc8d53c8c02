/*
 * Animates a shield layer through shader properties. Shortly after Start it plays an intro pulse
 * from the local centre, and each hit restarts a pulse from the hit point. Update turns the
 * remaining time into progress from 0 to 1, which drives both the shader offset and a fading
 * opacity, and it stops the pulse once the time runs out.
 */
using UnityEngine;

namespace Assets.Scripts.Scenes.Components.Elements
{
	public class DirectionalShieldView : ShieldComponentView
	{
	    private const string CollisionPositionPropName = "_Position";
	    private const string OffsetPositionPropName = "_Offset";
	    private const string OpacityPropName = "_RadialFactor";
	    private const string ColorPropName = "_Color";

	    private float _currAnimationTime;
	    private const float MinCoorValue = 0;

		public bool AnimateShield = true;

        private const float ShieldAnimationOpacityInitialValue = 1.2f;
        private const float ShieldHitOpacityInitialValue = 0.7f;

        /// <summary>
        /// The first pulse fades from 1.2; after any pulse ends, every later pulse fades from 0.7.
        /// </summary>
        private float _shieldOpacityStartValue = ShieldAnimationOpacityInitialValue;

        protected override void Start ()
	    {
			base.Start();

            Renderer.material.SetColor(ColorPropName, Color);
            StartCoroutine(StartAnimation());
        }

        private global::System.Collections.IEnumerator StartAnimation()
        {
            // Waits briefly before the intro pulse. The zero vector is passed as a local point so
            // the pulse starts at the shield centre.
            yield return new WaitForSeconds(0.1f);
            Animate(new Vector3(0, 0, 0), true);
        }

        public override void AnimateHit(GameObject o)
	    {
			Animate(o.transform.position);
	    }

	    private void Update()
	    {
		    if (!IsAnimating)
		    {
			    return;
		    }

		    var val = SetPropTimeInShader(OffsetPositionPropName, AnimationTime, ref _currAnimationTime);
            // Opacity is the start value minus progress: with AnimationTime 500 and 250 ms left,
            // progress is 0.5, so the intro pulse shows 1.2 - 0.5 = 0.7.
            Renderer.material.SetFloat(OpacityPropName, _shieldOpacityStartValue - val);

		    if (!(_currAnimationTime < 0)) return;

		    Renderer.material.SetFloat(OpacityPropName, 0);
		    IsAnimating = false;
            _shieldOpacityStartValue = ShieldHitOpacityInitialValue;
		}

        private void Animate(Vector3 hitPoint, bool isLocal = false)
	    {
            // Unity's object checks also catch destroyed objects. Before Start has run the
            // renderer is unset, so the hit is ignored.
            if (!transform || !Renderer || !Renderer.material)
            {
                return;
            }

			IsAnimating = true;
		    _currAnimationTime = AnimationTime;

            
		    // World-space hits are converted to the shield's local space for the shader.
		    var localPoint = isLocal ? hitPoint : transform.InverseTransformPoint(hitPoint);
            Renderer.material.SetVector(CollisionPositionPropName, localPoint);
		    Renderer.material.SetFloat(OpacityPropName, 1);
	    }

	    private float SetPropTimeInShader(string prop, float max, ref float step, bool inverse = false)
	    {
		    // Progress runs from 0 at the start to 1 when step reaches zero; the inverse flag
		    // flips it.
		    var currVal = (max - step) / max;

		    if (inverse)
		    {
			    currVal = 1 - currVal;
		    }

		    if (AnimateShield)
		    {
                // The square root makes the offset rise quickly at first: progress 0.25 gives 0.5.
                Renderer.material.SetFloat(prop, Mathf.Sqrt(currVal));
            }

		    // Times are in milliseconds, hence deltaTime multiplied by 1000.
		    step -= Time.deltaTime * 1000f;
		    return currVal;
	    }
	}
}
