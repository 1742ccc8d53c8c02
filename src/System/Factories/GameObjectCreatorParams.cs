/*
 * Carries the inputs for a creator: placement, parent, name, tag and layer, plus Param, an untyped
 * options object that each creator casts to its own config type.
 */
using UnityEngine;

namespace Assets.Scripts.System.Factories
{
    public sealed class GameObjectCreatorParams
    {
        public Vector3 Position { get; set; }

        public Quaternion Rotation { get; set; }

        public object Param { get; set; }

        public string Tag { get; set; }

        public string Layer { get; set; }

        public string Name { get; set; }

        public GameObject Parent { get; set; }

        public bool PreInstantiate { get; set; }
    }
}
