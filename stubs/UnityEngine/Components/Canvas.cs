// Stand-in for the UnityEngine API: Canvas, a data holder.
namespace UnityEngine
{
	public sealed class Canvas : Behaviour
	{
		public Camera worldCamera { get; set; }

		public int sortingOrder { get; set; }

		public Canvas()
		{
			planeDistance = 100f;
		}

		public float planeDistance { get; set; }
	}
}
