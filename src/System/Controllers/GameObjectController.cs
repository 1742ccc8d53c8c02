/*
 * Creates and pools game objects through injected creator and configurator strategies, looked up
 * by view type and by parameter type. After injection, the PostConstruct step indexes both lists.
 * Each creation then asks the creator registered for the view type for an object. Unless the
 * request is a pre-instantiation, it also hands the object to the configurator registered for the
 * runtime type of the request's Param.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.System.Factories;

namespace Assets.Scripts.System.Controllers
{
    public class GameObjectController
    {
        /// <summary>
        /// Each construction overwrites the static Instance, so Instance refers to the most
        /// recently built controller.
        /// </summary>
        public GameObjectController()
        {
            Instance = this;
        }

        public static GameObjectController Instance { get; private set; }

        [Inject]
        public List<IGameObjectCreator> Creators { get; set; }

        [Inject]
        public List<IGameObjectConfigurator> Configurators { get; set; }

        private Dictionary<Type, IGameObjectCreator> GameObjectCreators { get; set; }

        private Dictionary<Type, IGameObjectConfigurator> GameObjectConfigurators { get; set; }

        /// <summary>
        /// Must run before Pool or any instantiation. ToDictionary throws if two creators share a
        /// ViewType or two configurators share a ConfigType.
        /// </summary>
        [PostConstruct]
        public void EnsureStratagies()
        {
            GameObjectCreators = Creators.ToDictionary(c => c.ViewType);
            GameObjectConfigurators = Configurators.ToDictionary(c => c.ConfigType);
        }

        public void Pool(Type t, UnityEngine.GameObject b)
        {
            GameObjectCreators[t].Pool(b);
        }

        public T Instantiate<T>(GameObjectCreatorParams goParams) where T : ViewBase
        {
            return InstantiateObject<T>(goParams).GetComponent<T>();
        }

        public UnityEngine.GameObject InstantiateObject<T>(GameObjectCreatorParams goParams) where T : ViewBase
        {
            return InstantiateObject(typeof(T), goParams);
        }

        public ViewBase Instantiate(Type t, GameObjectCreatorParams goParams)
        {
            return InstantiateObject(t, goParams).GetComponent<ViewBase>();
        }

        /// <summary>
        /// An unregistered view type throws from the dictionary indexer. Configurators match only
        /// the exact runtime type of Param, not its base types. When no configurator matches, the
        /// object is returned as created.
        /// </summary>
        public UnityEngine.GameObject InstantiateObject(Type t, GameObjectCreatorParams goParams)
        {
            UnityEngine.GameObject o = GameObjectCreators[t].Create(goParams);
            if (goParams.Param != null &&
                !goParams.PreInstantiate)
            {
                Type paramType = goParams.Param.GetType();
                if (GameObjectConfigurators.ContainsKey(paramType))
                {
                    GameObjectConfigurators[paramType].Configure(o, goParams);
                }
            }
            return o;
        }

        public void CleanupPool()
        {
            foreach (IGameObjectCreator creator in Creators)
            {
                creator.ClearPool();
            }
        }
    }
}
