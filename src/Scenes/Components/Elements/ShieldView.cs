/*
 * Builds a shield from a directional layer and a rim layer found among its children. Initialize
 * pushes colours, scale and timing down to both layers, and StartAnimating forwards each hit to
 * both. Start and OnDestroy register and unregister the shield with the RuntimeFeatureModule on
 * the parent object.
 */
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.System.Modules.Perk;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Components.Elements
{
	public class ShieldView : CollisionAwareView 
	{
	    public Color ShieldColor, ImpactColor;
	    public float Radius = 0.5f;
	    public float AnimationTime = 500f;
		public bool AnimateShield = true;

	    private RuntimeFeatureModule _runtimeFeatureModule;

	    private DirectionalShieldView _dirShield;
	    private RimShieldView _hitShield;

		// shield component are scaled with spheres made for 3 radius 
		private const float SphereToCircleScale = 3f;

	    protected override void Awake()
	    {
			base.Awake();

			_dirShield = GetComponentInChildren<DirectionalShieldView>();
			_hitShield = GetComponentInChildren<RimShieldView>();
	    }

	    /// <summary>
	    /// Must run before the children's Start, because that is where they copy Color into their
	    /// materials.
	    /// </summary>
	    public void Initialize()
	    {
			_hitShield.Color = ImpactColor;
			_dirShield.Color = ShieldColor;

			// Scale is three times the radius on each axis: a radius of 0.5 gives 1.5.
			transform.localScale = new Vector3(SphereToCircleScale * Radius, SphereToCircleScale * Radius, SphereToCircleScale * Radius);
			_hitShield.AnimationTime = _dirShield.AnimationTime = AnimationTime;
		    _dirShield.AnimateShield = AnimateShield;
	    }

        protected override void Start ()
	    {
			base.Start ();

			GameObjectHelpers.SetParentLayer(gameObject);

			// Requires the parent object to carry a RuntimeFeatureModule.
			_runtimeFeatureModule = gameObject.transform.parent.gameObject.GetComponent<RuntimeFeatureModule>();
			_runtimeFeatureModule.ReportShield(this, true);
		}

	    public void StartAnimating(GameObject o)
	    {
			_hitShield.AnimateHit(o);
			_dirShield.AnimateHit(o);
		}

	    protected override void OnDestroy()
	    {
	        base.OnDestroy();

	        // Skips unregistering when IsDestroyed reports that the module is already gone.
	        if (_runtimeFeatureModule.IsDestroyed())
	        {
	            return;
	        }

            _runtimeFeatureModule.ReportShield(this, false);
	    }
	}
}
