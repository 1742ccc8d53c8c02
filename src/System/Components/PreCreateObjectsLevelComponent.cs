/*
 * A level component that reacts only to the Cleanup state, telling the spawn controller's game
 * object controller to clean up its pool; Start and every other state are ignored.
 */
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Levels;
using strange.extensions.injector.api;

namespace Assets.Scripts.System.Components
{
    class PreCreateObjectsLevelComponent : ILevelComponent
    {
        [Inject]
        public InjectionProxy<SpawnController> SpawnerControllerProxy { get; set; }

        public void LevelStateChange(LevelState state, ILevelStateData data)
        {
            if (state == LevelState.Start) return;
            if (state == LevelState.Cleanup)
            {
                // The spawn controller is resolved through the proxy here, not when this component
                // is injected.
                SpawnerControllerProxy.Proxy.GameObjectController.CleanupPool();
            }
        }
    }
}
