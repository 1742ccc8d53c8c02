/*
 * At Start, sizes this object's BoxCollider2D to 2.3 times ScreenHelpers.WorldSize on each axis,
 * and ignores trigger-stay events.
 */
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views
{
    public class TransientControlView : CollisionAwareView
    {
        private const float AreaFactor = 2.3f;

        public TransientControlView()
        {
        }

        protected override void Start()
        {
            base.Start();
            var col = GetComponent<BoxCollider2D>();
            col.size = new Vector2(ScreenHelpers.WorldSize.x * AreaFactor, ScreenHelpers.WorldSize.y * AreaFactor);
        }

        protected override void OnTriggerStay2D(Collider2D otherCollider2D)
        {

        }
    }
}
