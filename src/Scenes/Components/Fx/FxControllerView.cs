/*
 * Spawns FX icons around a parent object, one per frame. Each icon is placed at a random point
 * within Radius of the parent and carries this object's tag and layer. AddFx attaches and
 * configures the component, and MaxIcons limits how many icons are spawned.
 */
using System;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Factories;
using Assets.Scripts.System.Factories.Configurators.Model;
using UnityEngine;

namespace Assets.Scripts.Scenes.Components.Fx
{
    public class FxControllerView : LifetimeAwareViewBase
    {
        [Inject]
        public GameObjectController GameObjectController { get; set; }

        public FxBehaviours FxBehaviour = FxBehaviours.Radial;

        public Type FxType { get; set; }
        public GameObject Parent { get; set; }

        public float Radius { get; set; }
        public int MaxIcons { get; set; }

        public FxControllerView()
        {
            Radius = 0.3f;
            Lifetime = -1;
            MaxIcons = -1;
        }

        private void Update()
        {
            // A count of 3 spawns on three frames and then stops. A negative count is decremented
            // away from zero, so it never stops the spawning.
            if (MaxIcons == 0)
            {
                return;
            }

            MaxIcons--;

            // The unit circle scaled by Radius keeps each offset within 0.3 units by default.
            var randomDirection = UnityEngine.Random.insideUnitCircle * Radius;

            GameObjectController.Instantiate(FxType, new GameObjectCreatorParams
            {
                Name = FxType.Name,
                Parent = Parent,
                Position = Parent.transform.position + (Vector3) randomDirection,
                Rotation = Quaternion.identity,
                Tag = transform.tag,
                Layer = LayerMask.LayerToName(transform.gameObject.layer),
                Param = new FxIconConfigOptions {Behaviours = FxBehaviour}
            });
        }

        /// <summary>
        /// T selects the type to spawn; lifetime and icon count both default to -1.
        /// </summary>
        public static FxControllerView AddFx<T>(
            GameObject parent,
            FxBehaviours fxBehaviour,
            float lifetime = -1,
            int nrOfIcons = -1)
        {
            var uiFx = parent.AddComponent<FxControllerView>();
            uiFx.FxBehaviour = fxBehaviour;
            uiFx.Parent = parent;
            uiFx.FxType = typeof (T);
            uiFx.Lifetime = lifetime;
            uiFx.MaxIcons = nrOfIcons;
            return uiFx;
        }
    }
}
