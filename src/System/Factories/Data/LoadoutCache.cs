/*
 * Two-level map: an outer string key leads to an inner dictionary of string keys and decimal
 * values.
 */
using System.Collections.Generic;

namespace Assets.Scripts.System.Factories.Data
{
	public class LoadoutCache : Dictionary<string, Dictionary<string, decimal>>
	{
	}
}
