/*
 * Slides a UI element into place when the scene starts. Start records the current local position
 * as the target and moves the element away from it along the chosen direction. FixedUpdate then
 * eases it back on each physics step. If TargetPosition is set to anything but zero, the offset is
 * skipped and the element eases from where it stands towards that position.
 */
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    [RequireComponent(typeof (RectTransform))]
    public class AnimateOnStartBehaviour : ComponentMonoBehaviour<RectTransform>
    {
        public enum SwipeType
        {
            Up,
            Right,
            Left,
            Down,
        }

        public Vector3 TargetPosition = Vector3.zero;
        public float Speed = 0.08f;
        private Vector2 _size;
        public SwipeType AnimationStartPoint;
        /// <summary>
        /// The returned direction is added to the target to place the start point: Down gives
        /// (0,1), above the target, and Up gives (0,-1), below it. Any undefined enum value throws.
        /// </summary>
        private Vector2 GetDirection()
        {
            switch (AnimationStartPoint)
            {
                case SwipeType.Down:
                    return new Vector2(0, 1);
                case SwipeType.Right:
                    return new Vector2(1, 0);
                case SwipeType.Left:
                    return new Vector2(-1, 0);
                case SwipeType.Up:
                    return new Vector2(0, -1);
                default:
                    throw new global::System.InvalidOperationException();
            }
        }

        public float Offset;
        private Vector2 _direction;

        protected override void Start()
        {
            base.Start();

            if (TargetPosition == Vector3.zero)
            {
                _size = Component.sizeDelta;
                _direction = GetDirection();
                TargetPosition = Component.localPosition;
                // The distance is three times the element's size on that axis plus Offset; e.g.
                // Right with width 200 and Offset 10 starts 610 units to the right.
                Component.localPosition += Vector3.Scale(_direction, (Vector3) (_size*3)) + ((Vector3) _direction*Offset);
            }
        }

        private void FixedUpdate()
        {
            if (Component.localPosition == TargetPosition)
            {
                return;
            }

            var pos = TargetPosition - Component.localPosition;
            // Moves by Speed times the remaining gap on each step, so at 0.08 a 100-unit gap
            // shrinks to 92, then about 84.6. The z scale is 0, so depth is never moved.
            Component.localPosition += Vector3.Scale(pos, new Vector3(Speed, Speed));
        }
    }
}
