/*
 * Jitters the object's x and y around the position captured at Start, once per physics step, by up
 * to the current amplitude. When elapsed time passes the current duration, it snaps back, calls
 * Clear on the config and resets the clock. StartShake merges each request into the running shake,
 * and StartShakeAfter does the same after a coroutine delay.
 */
namespace Assets.Scripts.System.Behaviours
{
	using global::System.Collections;
	using Assets.Scripts.System.Models;
	using UnityEngine;

	public class ShakingBehaviour : MonoBehaviour, IShakingBehaviour
	{
	
		private Vector3 _initialPosition;
		private CamShakeConfig _currentConfig = new CamShakeConfig();
		private bool _isShaking;
		private float _time;
	
		private void Start ()
		{
			_initialPosition = this.gameObject.transform.position;
		}

		public void StartShake(CamShakeConfig config)
		{
			SetConfig(config);
			_isShaking = true;
		}

		public void StartShakeAfter(CamShakeConfig config, float delay)
		{
			this.StartCoroutine(this.StartShakeAfterWait(config, delay));
		}

		IEnumerator StartShakeAfterWait(CamShakeConfig config, float delay)
		{
			yield return new WaitForSeconds(delay);
			StartShake(config);
		}

		private void FixedUpdate ()
		{
			if (!_isShaking) return;

			var v = new Vector3
			{
				x = Random.Range(-_currentConfig.Amplitude, _currentConfig.Amplitude),
				y = Random.Range(-_currentConfig.Amplitude, _currentConfig.Amplitude),
				z = 0f
			};

			this.gameObject.transform.position = _initialPosition + v;

			_time += Time.fixedDeltaTime;

			if (_time > _currentConfig.Duration)
			{
				this.gameObject.transform.position = _initialPosition;
				_isShaking = false;
				_currentConfig.Clear();
				_time = 0;
			}
		}
	
		private void SetConfig(CamShakeConfig newConfig)
		{
			// Merging keeps the larger amplitude and the later end time: 0.5 s into a 1 s shake, a
			// 0.2 s request gives max(1, 0.5 + 0.2) = 1.
			_currentConfig.Amplitude = Mathf.Max(_currentConfig.Amplitude, newConfig.Amplitude);
			_currentConfig.Duration = Mathf.Max(_currentConfig.Duration, _time + newConfig.Duration);
		}
	}
}
