// Stand-in for the UnityEngine API, engine side: where the physics, the event system and the
// recorders join the frame loop and the host's reset.
using UnityEngine.EventSystems;
using UnityEngine.StandIn;

namespace UnityEngine
{
	internal static partial class EngineHooks
	{
		static partial void AfterFixedUpdate()
		{
			PhysicsWorld.Step(Time.fixedDeltaTime);
		}

		static partial void AfterUpdate()
		{
			EventSystem.ProcessCurrent();
		}

		static partial void OnReset()
		{
			EventSystem.ResetAll();
			StandInAnalytics.Clear();
			StandInAudio.Clear();
		}
	}
}
