/*
 * Pulses the container Image between white and red while enabled, restoring white on disable.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.System.Behaviours.UI
{
	public class HealthBarLowHealthBehaviour : MonoBehaviour
	{
		private Image _containerImage;
		private float _animationSpeed = 1f;

		private void Awake()
		{
			_containerImage = GetComponent<Image>();
		}
	   
		private void Update ()
		{
			_containerImage.color = Color.Lerp(Color.white, Color.red, Mathf.PingPong(Time.time * _animationSpeed, 1f));
		}

		private void OnDisable()
		{
			_containerImage.color = Color.white;
		}

		public void UpdateAnimationSpeed(float criticalPercentage)
		{
			// Below 0.1 gives 8, below 0.5 gives 4, below 0.75 gives 2; 0.75 or more keeps the
			// previous speed.
			if (criticalPercentage < 0.1f)
				_animationSpeed = 8f;
			else if (criticalPercentage < 0.50f)
				_animationSpeed = 4f;
			else if (criticalPercentage < 0.75f)
				_animationSpeed = 2f;	
		}
	}
}
