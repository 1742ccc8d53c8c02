// Stand-in for the UnityEngine API: ScriptableObject.
namespace UnityEngine
{
	public class ScriptableObject : Object
	{
		public ScriptableObject()
		{
		}
	}
}
