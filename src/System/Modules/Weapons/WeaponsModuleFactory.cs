/*
 * Adds a PlayerWeaponsModuleView to the given game object and copies the spacecraft's loadout,
 * slots and arsenal, plus the spacecraft itself, onto it. It returns the view typed as the base
 * WeaponsModuleView, with its fields set before its Start runs.
 */
using Assets.Scripts.System.Models.Spacecraft;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{
	public class WeaponsModuleFactory
	{
		public WeaponsModuleView AddPlayerWeapons(GameObject gameObject, Spacecraft spacecraft)
		{
			var weaponsView = gameObject.AddComponent<PlayerWeaponsModuleView>();
			
			weaponsView.Loadout = spacecraft.Loadout;
			weaponsView.Slots = spacecraft.Slots;
			weaponsView.Spacecraft = spacecraft;
			weaponsView.Arsenal = spacecraft.Arsenal;

			return weaponsView;
		}
	}
}
