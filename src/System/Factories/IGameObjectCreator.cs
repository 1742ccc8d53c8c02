/*
 * Creates GameObjects for one view type and recycles them: Pool hands an object back for reuse,
 * and ClearPool empties the pool.
 */
using System;
using UnityEngine;

namespace Assets.Scripts.System.Factories
{
    public interface IGameObjectCreator
    {
        GameObject Create(GameObjectCreatorParams param);
        Type ViewType { get; }
        void Pool(GameObject obj);
        void ClearPool();
    }
}
