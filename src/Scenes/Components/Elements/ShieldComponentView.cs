/*
 * Shared base for shield layers. It holds the timer, flags, colour and duration, and it fetches
 * the MeshRenderer in Start, so subclasses can only drive shader effects after Start has run.
 */
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Components.Elements
{
	public abstract class ShieldComponentView : ViewBase
	{
		protected float CurrAnimationTime;
		protected bool IsAnimating;

	    protected MeshRenderer Renderer;
		
	    public float AnimationTime;
	    public Color Color;

	    public abstract void AnimateHit(GameObject obj);

	    protected override void Start ()
	    {
	        base.Start ();
	       
            Renderer = GetComponent<MeshRenderer>();

			GameObjectHelpers.SetParentLayer(gameObject);
		}
	}
}
