/*
 * Copies an object by a JSON round trip, keeping only serialized members.
 */
namespace Assets.Scripts.System
{
	using Newtonsoft.Json;

	public class Cloner
	{
		public static T Clone<T>(T source)
		{
			return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source));
		}
	}
}
