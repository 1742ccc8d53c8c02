/*
 * Each enable flashes the bar Image toward dark green for one second, then resets it to white and
 * disables itself.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.System.Behaviours.UI
{
	public class HealthBarHealingBehaviour : MonoBehaviour
	{
		private Image _barImage;
		private float _animationSpeed = 1f;

		private void OnEnable()
		{
			StartCoroutine(Disable());
		}

		private void Awake()
		{
			_barImage = GetComponent<Image>();
		}
	   
		private void Update ()
		{
			// PingPong with length 0.5 caps the blend at halfway to green.
			_barImage.color = Color.Lerp(Color.white, new Color(.0f, .5f, .0f, 1), Mathf.PingPong(Time.time * _animationSpeed, .5f));
		}

		private IEnumerator Disable()
		{
			yield return new WaitForSeconds(_animationSpeed);
			_barImage.color = Color.white;
			enabled = false;
		}
	}
}
