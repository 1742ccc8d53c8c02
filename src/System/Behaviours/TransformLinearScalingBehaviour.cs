/*
 * Grows local scale each frame at Speed per second on x and y until each axis reaches its Limits
 * value; z is untouched. With the defaults, x stays fixed and y climbs 1 per second up to 1,
 * possibly overshooting by one frame's growth.
 */
namespace Assets.Scripts.System.Behaviours
{
	using UnityEngine;
	[RequireComponent(typeof(Transform))]
	public class TransformLinearScalingBehaviour : MonoBehaviour {

		private Transform _transform;
		public Vector2 Speed = new Vector2(0, 1);
		public Vector2 Limits = new Vector2(1, 1);
		void Start()
		{
			_transform = GetComponent<Transform>();
		}

		void Update () {

			var localScale = _transform.localScale;
			if (localScale.x < Limits.x)
			{
				ScaleX();
			}

			if (_transform.localScale.y < Limits.y)
			{
				ScaleY();
			}
		}

		private void ScaleX()
		{
			var speedVector = Vector3.right * Time.deltaTime;
			speedVector.Scale(Speed);
			_transform.localScale += speedVector;
		}

		private void ScaleY()
		{
			var speedVector = Vector3.up * Time.deltaTime;
			speedVector.Scale(Speed);
			_transform.localScale += speedVector;
		}
	}
}
