/*
 * A background layer element that picks a random rotation and a random vertical flip at start and
 * again each time it goes off screen. SpawnOffset shifts the position used in the off-screen test.
 */
using UnityEngine;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.Scenes.Levels.Views
{
    public class ComponentBackgroundLayerView : BackgroundLayerView
    {
        public bool RandomRotation;
        public float MinRotation;
        public float MaxRotation;
        public float SpawnOffset;
        public bool FlipSpriteYRandomly;


        // Use this for initialization
        protected override void Start()
        {
            base.Start();

            ApplyConfiguration();
        }

        private void ApplyConfiguration()
        {
            if (RandomRotation)
            {
                // Equal bounds, such as both 0, are widened to a full turn from 0 to 360.
                if (MinRotation == MaxRotation)
                {
                    MinRotation = 0;
                    MaxRotation = 360;
                }

                transform.rotation = Quaternion.Euler(0, 0, UnityEngine.Random.Range(MinRotation, MaxRotation));
            }

            if (FlipSpriteYRandomly)
            {
                // The integer range gives 0 to 9, and five of those ten values are even, so the
                // sprite flips half the time.
                SpriteRenderer.flipY = ((UnityEngine.Random.Range(0, 10))%2 == 0);
            }
        }

        protected override void OnOffScreen()
        {
            base.OnOffScreen();

            ApplyConfiguration();
        }

        /// <summary>
        /// With a positive Speed, the element is off screen once x minus SpawnOffset is at or below
        /// minus the world width minus the sprite width. Otherwise the same test runs on the
        /// positive side.
        /// </summary>
        protected override bool IsOffScreen()
        {
            if (Speed > 0)
            {
                return transform.position.x - SpawnOffset <= -(ScreenHelpers.WorldSize.x + SpriteRenderer.sprite.bounds.size.x);
            }

            return transform.position.x - SpawnOffset >= ScreenHelpers.WorldSize.x + SpriteRenderer.sprite.bounds.size.x;
        }
    }
}
