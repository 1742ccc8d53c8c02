/*
 * Connects the untyped configurator interface to typed option classes. Configure takes the options
 * out of the creation parameters, casts them to T and hands them to the subclass's Configurate.
 * ConfigType reports T.
 */
using Assets.Scripts.System.Factories.Configurators.Model;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators
{
    public abstract class GameObjectConfiguratorBase<T> : IGameObjectConfigurator where T : GameObjectConfigurationOptions
    {
        protected abstract void Configurate(GameObject gameObject, GameObjectCreatorParams gameObjectCreatorParams, T config);

        public void Configure(GameObject o, GameObjectCreatorParams param)
        {
            Configurate(o, param, GetConfig(param));
        }

        public global::System.Type ConfigType { get { return typeof(T); }}

        protected T GetConfig(GameObjectCreatorParams param)
        {
            // The as cast gives null when Param is null or is not a T, and Configurate then
            // receives a null config.
            return param.Param as T;
        }
    }
}
