/*
 * Groups game objects under a Guid key. Map appends to the existing list when the key is present
 * and starts a one-element list otherwise, and Unmap drops the whole list at once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{
	public class WeaponObjectMapper : Dictionary<Guid, List<GameObject>>
	{
		public void Map(Guid guid, GameObject go)
		{
			if (ContainsKey(guid))
			{
				this[guid].Add(go);
			}
			else
			{
				this[guid] = new List<GameObject> { go };
			}
		}

		public void Unmap(Guid guid)
		{
			Remove(guid);
		}
	}
}
