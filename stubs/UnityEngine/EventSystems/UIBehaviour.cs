// Stand-in for the UnityEngine API: UIBehaviour, the base of the UI and event-system components. It
// declares no message methods; the engine reaches it through internal hooks.
namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour
	{
		protected UIBehaviour()
		{
		}

		internal bool IsActiveAndEnabled()
		{
			return this && enabled && !(gameObject is null) && gameObject.activeInHierarchy;
		}
	}
}
