/*
 * Pauses, resumes and adjusts the global Unity time scale, keeping the scale from before the last
 * pause so Resume can restore it.
 */
using Assets.Scripts.IOToolkit.ComponentModel;
using UnityEngine;

namespace Assets.Scripts.System.Controllers {
	public class TimeController : ObservableObject {
		private float _scaleBeforePause;

		public void ChangeScale(float scale) {
			// Adds to the current scale instead of replacing it, so 0.5 takes a scale of 1 up to
			// 1.5.
			Time.timeScale += scale;
		}

		public void Pause() {
			_scaleBeforePause = Time.timeScale;
			Time.timeScale = 0;
		}

		public void Resume() {
			Time.timeScale = _scaleBeforePause;
		}

	}
}
