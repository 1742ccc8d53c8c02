/*
 * Adds the UI-specific injection bindings on top of the main data context. After the base bindings
 * are mapped, it registers collections of every UI game object creator and configurator type, then
 * binds GameObjectController and UiCreatorController as singletons.
 */
using Assets.Scripts.System;
using Assets.Scripts.Scenes.Components.MainData;
using Assets.Scripts.System.Factories;
using Assets.Scripts.System.Analytics;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Services;
using strange.extensions.context.api;
using strange.extensions.injector.api;

namespace Assets.Scripts.Scenes
{
    public class UiContextBase : MainDataContext
    {
        public UiContextBase(bool replaceInjectionContainer = false) : base(replaceInjectionContainer)
        {
        }

        public override void MapBindings()
        {
            base.MapBindings();

            // Every type that implements the UI creator or configurator interface is found by
            // reflection and injected as one collection under the given name.
            this.InjectCollection<IGameObjectCreator, GameObjectCreatorCollection>(
                ReflectionHelpers.GetTypesThatImplements<IUiGameObjectCreator>(), "GOCreatorInjection");
            this.InjectCollection<IGameObjectConfigurator, GameObjectConfiguratorCollection>(
                ReflectionHelpers.GetTypesThatImplements<IUiGameObjectConfigurator>(), "GOConfigInjection");

            ((IInjectionBinder)InjectionBinder).Bind<GameObjectController>().ToSingleton();
            ((IInjectionBinder)InjectionBinder).Bind<UiCreatorController>().ToSingleton();
        }
    }
}
