/*
 * Turns a game object into the player ship: it tags and names the object "Player", then adds
 * weapons and navigation through the injected factories, passing the same spacecraft model to
 * both. Both factory properties must be injected before AddPlayerControlModules is called.
 */
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Modules.Navigation;
using Assets.Scripts.System.Modules.Weapons;
using UnityEngine;

namespace Assets.Scripts.System.Modules
{
    public class SpacecraftModuleFactory
    {
        [Inject]
        public WeaponsModuleFactory WeaponsModuleFactory { get; set; }
        [Inject]
        public NavigationModuleFactory NavigationModuleFactory { get; set; }

        public void AddPlayerControlModules(GameObject gameObject, Spacecraft spacecraft)
        {
            gameObject.tag = "Player";

            gameObject.name = "Player";
            var weaponsModule = WeaponsModuleFactory.AddPlayerWeapons(gameObject, spacecraft);
            var navigationModule = NavigationModuleFactory.AddPlayerNavigation(gameObject, spacecraft);

            var controlModule = gameObject.GetComponent<SpacecraftControlModule>();
        }
    }
}
