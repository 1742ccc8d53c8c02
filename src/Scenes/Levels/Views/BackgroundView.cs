/*
 * Base for scrolling background pieces: each frame it moves horizontally at Speed world units per
 * second and calls OnOffScreen once the sprite has fully left the screen.
 */
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views
{
    public abstract class BackgroundView : ViewBase
    {
        protected SceneriesView SceneriesView;
        protected SpriteRenderer SpriteRenderer;

        public float Speed = 2;
        public float Width { get { return SpriteRenderer.sprite.bounds.size.x; } }

        protected override void Start()
        {
            base.Start();

            // The parent must carry a SceneriesView, which subclasses call back into when they go
            // off screen.
            SceneriesView = transform.parent
                .GetComponent<SceneriesView>();

            SpriteRenderer = GetComponent<SpriteRenderer>();
        }

        protected void Update()
        {
            // A speed of 0 stops both movement and off-screen checks.
            if (Speed == 0) return;
            if (IsOffScreen())
            {
                OnOffScreen();
            }

            transform.position += new Vector3(-Speed * Time.deltaTime, 0, 0);
        }

        protected virtual bool IsOffScreen()
        {
            // Positive speed moves left, so the piece is gone once its center passes the left edge
            // by half its width, e.g. WorldSize.x 9 and extents 3 give x ≤ -12.
            if (Speed > 0)
                return transform.position.x <= -ScreenHelpers.WorldSize.x - SpriteRenderer.sprite.bounds.extents.x;

            return transform.position.x >= ScreenHelpers.WorldSize.x + SpriteRenderer.sprite.bounds.extents.x;
        }

        protected abstract void OnOffScreen();
    }
}
