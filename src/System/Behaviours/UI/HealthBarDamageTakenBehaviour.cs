/*
 * Each enable jitters the RectTransform's sizeDelta by 0 to 10 units on x and y every frame for
 * half a second. It then restores the size captured at enable and disables itself, so re-enabling
 * replays the effect.
 */
using System.Collections;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours.UI
{
	public class HealthBarDamageTakenBehaviour : MonoBehaviour
	{
		private RectTransform _rectTransform;
		private Vector2 _startingPosition;
	   
		private float _shakeTime = .5f;
		private float _shakeRange = 10f;

		private void Awake()
		{
			_rectTransform = GetComponent<RectTransform>();
		}

		private void OnEnable()
		{
			_startingPosition = _rectTransform.sizeDelta;
			StartCoroutine(Disable());
		}

		void Update ()
		{
			_rectTransform.sizeDelta = _startingPosition + new Vector2(Random.Range(0f, _shakeRange), Random.Range(0f, _shakeRange));
		}

		private IEnumerator Disable()
		{
			yield return new WaitForSeconds(_shakeTime);
			_rectTransform.sizeDelta = _startingPosition;
			enabled = false;
		}
	}
}
