/*
 * Sweeps the object's z rotation through AnglesList, each angle taken relative to the parent's
 * current z rotation, turning by at most AngularSpeed degrees per second each physics step. When a
 * target is reached, the next one comes from the queue via Cycle and a counter advances. Without
 * ping-pong, the counter reaching the number of angles starts a turn back toward the first angle.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Models;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
	public class SweepingBehaviour : AutonomousRotationBehaviour
	{
		public AnglesList AnglesList;
		public bool IsPingPong;
		private readonly Queue<float> _targetAnglesQueue = new Queue<float>();
		/// <summary>
		/// Starts at 1 because Start already takes one target.
		/// </summary>
		private int _cycleCount = 1;
		
		private float _currentTarget;
		private bool _isResetingPosition;
	
		protected override void Start()
		{
			base.Start();
        
			foreach (var angle in AnglesList)
			{
				_targetAnglesQueue.Enqueue(angle);
			}

			transform.rotation = Quaternion.Euler(0, 0, AnglesList[0] + transform.parent.rotation.eulerAngles.z);
			_currentTarget = _targetAnglesQueue.Cycle();
		}
		
		private void FixedUpdate()
		{
		  if (transform.rotation != GetTargetRotation() && !_isResetingPosition)
		  {
		     transform.rotation = Quaternion.RotateTowards(transform.rotation, GetTargetRotation(), AngularSpeed * Time.fixedDeltaTime);
		  }
		  else
		  {
				if (!IsPingPong && _cycleCount == _targetAnglesQueue.Count)
				{
					ResetRotation();
					_cycleCount = 0;
				}
				
				_currentTarget = _targetAnglesQueue.Cycle();
				_cycleCount++;
		  }
		}

		private Quaternion GetTargetRotation()
		{
			return Quaternion.Euler(0, 0, _currentTarget + transform.parent.rotation.eulerAngles.z);
		}

		private Quaternion GetStartRotation()
		{
			return Quaternion.Euler(0, 0, AnglesList[0] + transform.parent.rotation.eulerAngles.z);
		}

		private void ResetRotation()
		{
			_isResetingPosition = true;
			// Forty times the usual step: AngularSpeed 90 with 0.02 s steps allows 72 degrees.
			this.transform.rotation = Quaternion.RotateTowards(this.transform.rotation, GetStartRotation(), AngularSpeed * Time.fixedDeltaTime * 40);
			if (this.transform.rotation == GetStartRotation())
			{
				_isResetingPosition = false;
			}
		}	
	}
}
