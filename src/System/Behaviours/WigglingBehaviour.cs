/*
 * Sets z rotation each physics step to swing between 90 ± WiggleAmplitude/2 degrees, one sweep per
 * WigglePeriod seconds.
 */
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
	public class WigglingBehaviour : MonoBehaviour
	{
		public float WigglePeriod = 0.35f;
		public float WiggleAmplitude = 20;
		
		private void FixedUpdate()
		{
			transform.rotation = 
				Quaternion.Euler(0, 0, 90 - (WiggleAmplitude / 2) + Mathf.PingPong(Time.time, WigglePeriod) * (WiggleAmplitude / WigglePeriod));
		}
	}
}
