// Stand-in for the UnityEngine API, host side: declares the parameters of an Animator controller,
// which the stand-in has no assets for.
namespace UnityEngine.StandIn
{
	public static class StandInAnimator
	{
		/// <summary>Creates an empty controller, as a controller asset with no parameters.</summary>
		public static RuntimeAnimatorController CreateController(string name)
		{
			return new RuntimeAnimatorController { name = name };
		}

		/// <summary>Declares (or redeclares) a parameter on the controller; Animator.parameters lists it.</summary>
		public static void Declare(RuntimeAnimatorController controller, string name, AnimatorControllerParameterType type)
		{
			controller.DeclareParameter(name, type);
		}

		/// <summary>
		/// Declares a parameter on the animator's controller, giving the animator a new controller when
		/// it has none; returns the controller.
		/// </summary>
		public static RuntimeAnimatorController Declare(Animator animator, string name, AnimatorControllerParameterType type)
		{
			var controller = animator.runtimeAnimatorController;
			if (controller == null)
			{
				controller = CreateController(animator.name);
				animator.runtimeAnimatorController = controller;
			}
			controller.DeclareParameter(name, type);
			return controller;
		}
	}
}
