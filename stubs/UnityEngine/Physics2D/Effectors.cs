// Stand-in for the UnityEngine API: Effector2D and PointEffector2D. They only store their values;
// no force is applied.
namespace UnityEngine
{
	public enum EffectorForceMode2D
	{
		Constant,
		InverseLinear,
		InverseSquared
	}

	public abstract class Effector2D : Behaviour
	{
		protected Effector2D()
		{
			colliderMask = -1;
		}

		public int colliderMask { get; set; }
	}

	public sealed class PointEffector2D : Effector2D
	{
		public float forceMagnitude { get; set; }

		public EffectorForceMode2D forceMode { get; set; }
	}
}
