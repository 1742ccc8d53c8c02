/*
 * Holds references to a spacecraft's weapons, navigation and drone components so other code can
 * reach them in one place; it has no behaviour of its own.
 */
using Assets.Scripts.System.Modules.Navigation;
using Assets.Scripts.System.Modules.Weapons;
using UnityEngine;

namespace Assets.Scripts.System.Modules
{
    public class SpacecraftControlModule : MonoBehaviour
    {
        public WeaponsModuleView WeaponsModuleView;
        public NavigationModule NavigationModule;
        public Drone.DroneModule DroneModule;
    }
}
