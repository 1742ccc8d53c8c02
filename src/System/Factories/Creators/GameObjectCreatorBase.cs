/*
 * Base for all creators: loads prefabs by resource path through a cache, instantiates them at the
 * requested position and rotation, and can recycle objects through a pool keyed by name.
 * Subclasses pick the path in Create and may strip objects in ObjectBeingPooled before they are
 * stored.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.System.Common;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Assets.Scripts.System.Factories.Creators {
    public abstract class GameObjectCreatorBase<T> : IGameObjectCreator {
        protected bool PoolObjects;
        
        public abstract GameObject Create(GameObjectCreatorParams param);

        readonly ListDictionary<string, GameObject> _pool = new ListDictionary<string, GameObject>();
        /// <summary>
        /// Static in a generic class, so each closed type T has its own cache, shared by all
        /// creators of that T.
        /// </summary>
        private static readonly IDictionary<string, Object> Resources = new Dictionary<string, Object>();

        public Type ViewType {
            get { return typeof (T); }
        }

        public void Pool(GameObject obj) {
            if (PoolObjects) {
                ObjectBeingPooled(obj);
                obj.SetActive(false);
                _pool.Add(obj.name, obj);
            } else {
                Object.Destroy(obj);
            }
        }

        protected virtual void ObjectBeingPooled(GameObject obj) {}

        public void ClearPool() {
            // Clears both the pool and this T's resource cache.
            _pool.Clear();
            GameObjectCreatorBase<T>.Resources.Clear();
        }

        protected GameObject Create(string name, GameObjectCreatorParams param) {
            GameObject o;

            try {
                if (param.Name != null && !param.PreInstantiate && _pool.HasValue(param.Name)) {
                    o = _pool.Dequeue(param.Name);
                    // A pooled object destroyed in the meantime compares as null in Unity, so
                    // creation falls through to a fresh instance.
                    if (o) {
                        o.SetActive(true);
                        o.transform.position = param.Position;
                        o.transform.rotation = param.Rotation;
                        return o;
                    }
                }

                var s = Object.Instantiate(GetResource(name), param.Position, param.Rotation) as GameObject;
                s.name = param.Name;
                // PreInstantiate objects go straight into Pool, and with pooling off Pool destroys
                // them.
                if (param.PreInstantiate) Pool(s);

                return s;
            } catch (Exception e) {
                throw new Exception("Spawning " + name, e);
            }
        }

        private static Object GetResource(string name) {
            if (!Resources.ContainsKey(name)) {
                Resources.Add(name, global::UnityEngine.Resources.Load(name));
            }
            return Resources[name];
        }
    }
}
