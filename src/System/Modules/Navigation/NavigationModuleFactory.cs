/*
 * Adds a PlayerNavigationModule to a game object and hands it the spacecraft model and the
 * injected input manager. Both are assigned right after AddComponent, before Unity calls the
 * component's Start and Update.
 */
using Assets.Scripts.System.Services;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Navigation
{
    public class NavigationModuleFactory
    {
        [Inject]
        public IInputManager Input { get; set; }

        public NavigationModule AddPlayerNavigation(GameObject targetGameObject, Models.Spacecraft.Spacecraft spacecraft)
        {
            var module = targetGameObject.AddComponent<PlayerNavigationModule>();
            module.Spacecraft = spacecraft;
            module.Input = Input;
            
            return module;
        }
    }
}
