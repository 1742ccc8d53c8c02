/*
 * Marker base for creators of UI objects, adding nothing to the shared creator behaviour.
 */
using UnityEngine;

namespace Assets.Scripts.System.Factories.Creators {
    public abstract class UiGameObjectCreatorBase<T> : GameObjectCreatorBase<T> {
    }
}
