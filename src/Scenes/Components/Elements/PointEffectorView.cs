/*
 * Switches a PointEffector2D between attracting, repelling and neutral by rewriting its force
 * magnitude. Initialize, which must follow Awake, records the magnitude set on the component as
 * the base value.
 */
using Assets.Scripts.IOToolkit.Views;

namespace Assets.Scripts.Scenes.Components.Elements
{
	using global::System.Collections;
	using UnityEngine;

	[RequireComponent(typeof(PointEffector2D))]
	public class PointEffectorView : ViewBase
	{
		private PointEffector2D _attracter;
		private float _forceMagnitude;

		public enum EffectorState
		{
			Neutral,
			Attracting,
			Repelling
		}

		private EffectorState _state;

		protected override void Awake()
		{
			base.Awake();

			_attracter = GetComponent<PointEffector2D>();
		}

		public void Initialize(EffectorState initialState)
		{
			_state = initialState;
			// The base magnitude is captured once, so later states scale this value rather than
			// whatever force is current.
			_forceMagnitude = _attracter.forceMagnitude;

			SetEffectorState(initialState);
		}

		public void Neutral()
		{
			// Neutral requests are ignored while attracting, so attraction only changes through an
			// explicit Repel or Attract call.
			if (_state == EffectorState.Attracting)
			{
				return;
			}

			SetEffectorState(EffectorState.Neutral);
		}

		public void Attract(int multiplier = 1)
		{
			SetEffectorState(EffectorState.Attracting, multiplier);
		}

		public void Repel(int multiplier = 1)
		{
			SetEffectorState(EffectorState.Repelling, multiplier);
		}

		public void StopAttraction(int multiplier = 1)
		{
			// Pushes outward for 0.25s and then requests Neutral. That request succeeds because
			// the state is Repelling, unless Attract was called in the meantime.
			StartCoroutine(BurstRepel(multiplier));
		}

		IEnumerator BurstRepel(int multiplier = 1)
		{
			SetEffectorState(EffectorState.Repelling, multiplier);
			yield return new WaitForSeconds(0.25f);
			Neutral();
		}


		private void SetEffectorState(
			EffectorState newState,
			int multiplier = 1)
		{
			if (_attracter == null)
			{
				return;
			}

			switch (newState)
			{
				case EffectorState.Attracting:
					_state = EffectorState.Attracting;
					// Negative force pulls toward the effector and positive force pushes away. Abs
					// fixes the sign by state regardless of the signs of the base or the
					// multiplier: base 5 with multiplier 2 gives -10 or 10.
					_attracter.forceMagnitude = -Mathf.Abs(_forceMagnitude * multiplier);
					break;
				case EffectorState.Repelling:
					_state = EffectorState.Repelling;
					_attracter.forceMagnitude = Mathf.Abs(_forceMagnitude * multiplier);
					break;
				default:
					_state = EffectorState.Neutral;
					_attracter.forceMagnitude = 0;
					break;
			}

		}
	}
}
