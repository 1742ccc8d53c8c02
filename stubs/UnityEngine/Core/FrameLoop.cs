// Stand-in for the UnityEngine API: the frame loop (Start, fixed steps, Update, coroutines, end of frame).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// Points where stand-in components outside the core join the frame. Each partial method may be
	// implemented once, in another file of this assembly.
	internal static partial class EngineHooks
	{
		internal static void RunAfterFixedUpdate()
		{
			AfterFixedUpdate();
		}

		internal static void RunAfterUpdate()
		{
			AfterUpdate();
		}

		internal static void RunReset()
		{
			OnReset();
		}

		// After FixedUpdate of each fixed step, before the WaitForFixedUpdate resumptions (physics step).
		static partial void AfterFixedUpdate();

		// After Update of each frame, before the coroutine phase (event system processing).
		static partial void AfterUpdate();

		// When the host resets the engine (clear the component's own statics).
		static partial void OnReset();
	}

	internal static class FrameLoop
	{
		private const double MaximumStepTime = 1.0 / 3.0;
		private static double s_accumulator;

		internal static void Reset()
		{
			s_accumulator = 0;
		}

		internal static void Step(float unscaledDeltaSeconds)
		{
			if (unscaledDeltaSeconds < 0f || float.IsNaN(unscaledDeltaSeconds))
				throw new ArgumentOutOfRangeException("unscaledDeltaSeconds");
			Time.s_frameCount++;
			Time.s_unscaledTime += unscaledDeltaSeconds;
			Time.s_deltaTime = unscaledDeltaSeconds * Time.s_timeScale;
			Time.s_time += Time.s_deltaTime;

			StartPhase();
			FixedPhase();
			UpdatePhase();
			Coroutines.RunFramePhase();
			Lifecycle.ProcessDestroys();
			SceneRegistry.ProcessPending();
			Input.EndFrame();
		}

		private static bool Runs(Component c)
		{
			return c._live && !c._destroyed && c._started && c._enabledActive;
		}

		private static void StartPhase()
		{
			bool any = true;
			while (any)
			{
				any = false;
				foreach (Component c in Lifecycle.s_components.ToArray())
				{
					if (c is MonoBehaviour && c._live && !c._destroyed && !c._started && c._awoken && c._enabledActive)
					{
						c._started = true;
						any = true;
						Messages.Send(c, "Start");
					}
				}
			}
		}

		private static void FixedPhase()
		{
			s_accumulator += Math.Min((double)Time.s_deltaTime, MaximumStepTime);
			double step = Time.s_fixedDeltaTime;
			while (Time.s_timeScale > 0f && s_accumulator >= step - 1e-9)
			{
				s_accumulator -= step;
				Time.s_fixedTime += step;
				Coroutines.s_fixedStep++;
				Time.s_inFixedStep = true;
				try
				{
					foreach (Component c in Lifecycle.s_components.ToArray())
					{
						if (c is MonoBehaviour && Runs(c))
							Messages.Send(c, "FixedUpdate");
					}
					EngineHooks.RunAfterFixedUpdate();
					Coroutines.RunFixedPhase();
				}
				finally
				{
					Time.s_inFixedStep = false;
				}
				step = Time.s_fixedDeltaTime;
			}
		}

		private static void UpdatePhase()
		{
			foreach (Component c in Lifecycle.s_components.ToArray())
			{
				if (c is MonoBehaviour && Runs(c))
					Messages.Send(c, "Update");
			}
			EngineHooks.RunAfterUpdate();
		}

		// OnApplicationQuit to every live behaviour.
		internal static void Quit()
		{
			foreach (Component c in Lifecycle.s_components.ToArray())
			{
				if (c is MonoBehaviour && c._live && !c._destroyed)
					Messages.Send(c, "OnApplicationQuit");
			}
		}

		internal static void ResetAll()
		{
			foreach (Component c in Lifecycle.s_components)
			{
				c._live = false;
				c._destroyed = true;
			}
			foreach (GameObject go in Lifecycle.s_gameObjects)
				go._destroyed = true;
			Lifecycle.Reset();
			Coroutines.Reset();
			SceneRegistry.Reset();
			Time.Reset();
			Input.Reset();
			Cursor.Reset();
			Application.Reset();
			ResourceStore.Reset();
			Reset();
			Random.InitState(0);
			EngineHooks.RunReset();
		}
	}
}
