/*
 * Runs a black hole through grow, active and shrink phases by pairing this view with a
 * BlackHoleEffect that Awake adds to the main camera. Initialize must run after Awake to set the
 * effect's target and timing. Update then advances the phases until both the object and the effect
 * are destroyed.
 */
using Assets.Scripts.IOToolkit.Views;

namespace Assets.Scripts.Scenes.Components.Elements
{
	using global::System.Collections;
	using UnityEngine;

    public class BlackHoleView : ViewBase
    {
        private BlackHoleEffect _blackHoleEffect;

        private float _animationDuration;
	    private const float MaxAnimationDuration = 2f;

        private float _partialTime;
	    private float _time;

	    private float _lifetime;

	    private bool _hasExploded;
	    private const float ExplosionForce = 10f;
	    private const float ExplosionTime = 0.9f;

	    public enum BlackHoleState
	    {
		    Starting,
		    Active,
		    Ending
	    }

	    /// <summary>
	    /// Starts as Starting, the enum's default value.
	    /// </summary>
	    private BlackHoleState _state;

        protected override void Awake()
        {
            base.Awake();
            _blackHoleEffect = Camera.main.gameObject.AddComponent<BlackHoleEffect>();
        }

        public void Initialize(GameObject target, float lifetime)
	    {
            _blackHoleEffect.Target = target;
		    _lifetime = lifetime;

		    // Growing and shrinking each take a tenth of the lifetime, capped at 2s: a lifetime of
		    // 10 gives 1s, and a lifetime of 30 gives 2s.
		    _animationDuration = Mathf.Min(_lifetime * 0.1f, MaxAnimationDuration);
            _blackHoleEffect.AnimationDuration = _animationDuration;
	    }


	    protected void Update()
	    {
		    switch (_state)
		    {
				case BlackHoleState.Active:
					// Holding this at zero while active means that, during Ending, it measures the
					// time since shrinking began.
					_partialTime = 0f;
				    break;
			    case BlackHoleState.Starting:
				    GrowingAnimation();
				    break;
			    case BlackHoleState.Ending:
				    ShrinkingAnimation();
				    break;
		    }

		    // Shrinking starts once the remaining lifetime equals one animation duration, for
		    // example at 9s for a lifetime of 10.
		    if (_time >= _lifetime - _animationDuration)
		    {
			    _state = BlackHoleState.Ending;
		    }

		    _time += Time.deltaTime;
		}

        private void GrowingAnimation ()
	    {
            _state = _blackHoleEffect.Grow();

			_partialTime += Time.deltaTime;
        }

        private void ShrinkingAnimation ()
	    {
		    // Fires once, 0.9s into shrinking, by setting the effector's force to the fixed
		    // explosion strength.
		    if (!_hasExploded && _partialTime >= ExplosionTime)
		    {
				GetComponent<PointEffector2D>().forceMagnitude = ExplosionForce;
				_hasExploded = true;
		    }


		    if (_blackHoleEffect.Shrink())
		    {
				Destroy();
		    }


            _partialTime += Time.deltaTime;
        }

        public void Destroy()
        {
			// The camera effect must be removed too, or it would stay on the main camera after
			// this object is gone.
			Destroy(_blackHoleEffect);
            Destroy(gameObject);
        }
	}
}
