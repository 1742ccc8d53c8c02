/*
 * Base for UI configurators: pulls the typed options out of the params, passes them to the
 * subclass and exposes the option type through ConfigType.
 */
using Assets.Scripts.System.Factories.Configurators.Model;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators {
    public abstract class UiGameObjectConfiguratorBase<T> : IUiGameObjectConfigurator where T : GameObjectConfigurationOptions {

        public void Configure(GameObject o, GameObjectCreatorParams param) {
            Configurate(o, param, GetConfig(param));
        }

        public global::System.Type ConfigType {
            get { return typeof (T); }
        }

        protected abstract void Configurate(GameObject gameObject, GameObjectCreatorParams gameObjectCreatorParams, T config);


        protected T GetConfig(GameObjectCreatorParams param) {
            // The as-cast yields null when Param is not a T, and that null is passed on to
            // Configurate.
            return param.Param as T;
        }
    }
}
