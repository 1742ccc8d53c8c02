/*
 * Shield layer that plays a rim impact effect. Each hit records its world position and restarts a
 * countdown, and Update feeds the remaining milliseconds to the shader until the countdown drops
 * below zero.
 */
using UnityEngine;

namespace Assets.Scripts.Scenes.Components.Elements
{
	public class RimShieldView : ShieldComponentView
	{
	    private const string CollisionPosPropName = "_CollisionPosition";
	    private const string TimePropName = "_EffectTime";
	    private const string HalfTimeAnimPropName = "_HalfTime";
	    private const string FullTimeAnimPropName = "_FullTime";
		private const string ColorPropName = "_ImpactColor";

		protected override void Start () 
		{
			base.Start();

			// The shader receives both the half and the full duration, for example 250 and 500 for
			// an AnimationTime of 500.
			Renderer.material.SetFloat(HalfTimeAnimPropName, AnimationTime / 2f);
			Renderer.material.SetFloat(FullTimeAnimPropName, AnimationTime);
			Renderer.material.SetColor(ColorPropName, Color);
		}

		private void Update ()
	    {
		    if (!IsAnimating)
		    {
			    return;
		    }


		    CurrAnimationTime -= Time.deltaTime * 1000f;

		    Renderer.material.SetFloat(TimePropName, CurrAnimationTime);
			
			if (CurrAnimationTime >= 0) return;
			
			IsAnimating = false;
	    }

	    public override void AnimateHit(GameObject o)
	    {
		    if (!o || !Renderer)
		    {
			    return;
		    }

		    // Unlike the directional layer, this layer passes the hit position in world space.
		    Renderer.material.SetVector(CollisionPosPropName, o.gameObject.transform.position);

		    CurrAnimationTime = AnimationTime;
		    IsAnimating = true;
	    }
	}
}
