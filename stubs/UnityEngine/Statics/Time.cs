// Stand-in for the UnityEngine API: Time, driven by the stand-in's frame loop.
namespace UnityEngine
{
	/// <summary>
	/// The frame loop advances these fields, and during a fixed step time and deltaTime give the
	/// fixed values, as in Unity.
	/// </summary>
	public static class Time
	{
		internal static double s_time;
		internal static double s_fixedTime;
		internal static double s_unscaledTime;
		internal static float s_deltaTime;
		internal static float s_timeScale = 1f;
		internal static float s_fixedDeltaTime = 0.02f;
		internal static int s_frameCount;
		internal static bool s_inFixedStep;

		internal static void Reset()
		{
			s_time = 0;
			s_fixedTime = 0;
			s_unscaledTime = 0;
			s_deltaTime = 0f;
			s_timeScale = 1f;
			s_fixedDeltaTime = 0.02f;
			s_frameCount = 0;
			s_inFixedStep = false;
		}

		internal static double CurrentTime
		{
			get { return s_inFixedStep ? s_fixedTime : s_time; }
		}

		public static float time
		{
			get { return (float)CurrentTime; }
		}

		public static float deltaTime
		{
			get { return s_inFixedStep ? s_fixedDeltaTime : s_deltaTime; }
		}

		public static float unscaledTime
		{
			get { return (float)s_unscaledTime; }
		}

		/// <summary>
		/// Equals unscaledTime here, while Unity reads the real clock.
		/// </summary>
		public static float realtimeSinceStartup
		{
			get { return (float)s_unscaledTime; }
		}

		public static int frameCount
		{
			get { return s_frameCount; }
		}

		public static float fixedDeltaTime
		{
			get { return s_fixedDeltaTime; }
			set
			{
				if (value <= 0f)
				{
					Debug.LogError("Time.fixedDeltaTime must be positive.");
					return;
				}
				s_fixedDeltaTime = value;
			}
		}

		public static float timeScale
		{
			get { return s_timeScale; }
			set
			{
				if (value < 0f || value > 100f || float.IsNaN(value))
				{
					Debug.LogError("Time.timeScale is out of range. Needs to be between 0 and 100.");
					return;
				}
				s_timeScale = value;
			}
		}
	}
}
