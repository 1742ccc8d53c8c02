// Stand-in for the UnityEngine API: Camera (no rendering; main lookup and orthographic size).
namespace UnityEngine
{
	/// <summary>
	/// main scans s_live for the first enabled camera on an active object tagged MainCamera.
	/// </summary>
	public class Camera : Behaviour
	{
		internal static readonly System.Collections.Generic.List<Camera> s_live = new System.Collections.Generic.List<Camera>();
		private float _orthographicSize = 5f;

		public Camera()
		{
		}

		public static Camera main
		{
			get
			{
				foreach (Camera camera in s_live)
				{
					if (!camera._destroyed && camera._enabled && camera._gameObject.tag == "MainCamera" && camera._gameObject.activeInHierarchy)
						return camera;
				}
				return null;
			}
		}

		public float orthographicSize
		{
			get { return _orthographicSize; }
			set { _orthographicSize = value; }
		}
	}
}
