/*
 * Swings the z rotation each physics step around the angle read at Start, by half WiggleAmplitude
 * either way. The defaults give ±10 degrees, each sweep lasting 0.35 s.
 */
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
	public class WigglingBehaviour2 : MonoBehaviour 
	{
		public float WigglePeriod = 0.35f;
		public float WiggleAmplitude = 20;
		private float _initialRotation;

		private void Start()
		{
			_initialRotation = transform.rotation.eulerAngles.z;
		}

		private void FixedUpdate() {
			transform.rotation = 
				Quaternion.Euler(0, 0, this._initialRotation - WiggleAmplitude / 2 + Mathf.PingPong(Time.time, WigglePeriod) * (WiggleAmplitude / WigglePeriod));
		}
	}
}
