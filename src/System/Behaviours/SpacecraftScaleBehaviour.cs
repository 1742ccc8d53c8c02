/*
 * Scales the object from its starting local scale to a uniform Spacecraft.Scale over about one
 * second, lerping by elapsed seconds. At Start it also passes that scale to
 * SpacecraftHelpers.ScaleSlots.
 */
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
	public class SpacecraftScaleBehaviour : MonoBehaviour
	{
		public Models.Spacecraft.Spacecraft Spacecraft;
		private Vector3 _initalScale;
		private Vector3 _targetScale;
		private Vector3 _currentStationaryScale;
		private float _time;

		private void Start()
		{
			_initalScale = this.transform.localScale;
			_currentStationaryScale = this.transform.localScale;

			_targetScale = new Vector3(Spacecraft.Scale, Spacecraft.Scale, Spacecraft.Scale);

			SpacecraftHelpers.ScaleSlots(Spacecraft, Spacecraft.Scale);
		}

		private void Update()
		{         
			// Lerp clamps its factor at 1, so the scale lands exactly on the target and updates
			// stop.
			if (_currentStationaryScale == _targetScale) return;

			_currentStationaryScale = Vector3.Lerp(_initalScale, _targetScale, _time); 
			this.transform.localScale = _currentStationaryScale;
        
			_time += Time.deltaTime;
		}
	}
}
