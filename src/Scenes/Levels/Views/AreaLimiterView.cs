/*
 * Frames the play area with four box colliders placed along the screen edges in world units, using
 * ScreenHelpers.WorldSize as the distance from center to each edge. UpdateScreenSize caches that
 * size, and RelocateColliders uses only the cached value, so the two must run in that order after
 * any screen change.
 */
using UnityEngine;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.Scenes.Levels.Views
{
    public class AreaLimiterView : ViewBase
    {
        private BoxCollider2D[] _colliders;
        private Vector2 _screenSize;

        private readonly Vector2 _xOffset = Vector2.right * .2f;
        private readonly Vector2 _yOffset = Vector2.up * (-.2f);

        protected override void Awake()
        {
            base.Awake();

            // At least four BoxCollider2D components are needed on this object, in the order
            // RelocateColliders indexes them.
            _colliders = GetComponents<BoxCollider2D>();
        }

        protected override void Start()
        {
            base.Start();

            UpdateScreenSize();
            RelocateColliders();
        }

        public void UpdateScreenSize()
        {
            _screenSize.x = ScreenHelpers.WorldSize.x;
            _screenSize.y = ScreenHelpers.WorldSize.y;
        }

        public void RelocateColliders()
        {
            // right, left, top, bottom
            _colliders[0].offset = new Vector2(_screenSize.x, 0) + _xOffset;
            // Vertical walls span twice the half-height and are one unit thick. The ±0.2 offsets
            // move each wall slightly off the exact edge.
            _colliders[0].size = new Vector2(1, _screenSize.y * 2) + _yOffset * 2;

            _colliders[1].offset = new Vector2(-_screenSize.x, 0) - _xOffset;
            _colliders[1].size = new Vector2(1, _screenSize.y * 2) + _yOffset;

            _colliders[2].offset = new Vector2(0, _screenSize.y) - _yOffset;
            _colliders[2].size = new Vector2(_screenSize.x * 2, 1) + _xOffset;

            _colliders[3].offset = new Vector2(0, -_screenSize.y) + _yOffset;
            _colliders[3].size = new Vector2(_screenSize.x * 2, 1) + _xOffset;
        }
    }
}
