/*
 * Base class for UI creators. Subclasses choose a Resources path and call the protected Create,
 * which loads the asset and instantiates it at the param's position and rotation. ViewType reports
 * T, and Pool and ClearPool have empty bodies, so objects passed to them are left as they are.
 */
using System;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators
{
    public abstract class UiGameObjectCreatorBase<T> : IUiGameObjectCreator
    {
        public abstract GameObject Create(GameObjectCreatorParams param);

        public Type ViewType
        {
            get { return typeof(T); }
        }

        public void Pool(GameObject obj)
        {
        }

        public void ClearPool()
        {
        }

        protected GameObject Create(string name, GameObjectCreatorParams param)
        {
            var resource = UnityEngine.Resources.Load(name);

            var obj = UnityEngine.Object.Instantiate(resource, param.Position, param.Rotation) as GameObject;

            return obj;
        }
    }
}
