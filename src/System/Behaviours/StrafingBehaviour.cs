/*
 * Bounces the body up and down between YLowerLimit and YUpperLimit at a constant Speed by setting
 * its velocity straight up or down. Start picks the first direction, and Update reverses it when
 * the object passes a limit, so it can overshoot by up to one frame's movement.
 */
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    [RequireComponent(typeof(Rigidbody2D))]
    public class StrafingBehaviour : MonoBehaviour
    {
        public enum StartDirection
        {
            Up,
            Down
        }

        public float YUpperLimit;
        public float YLowerLimit;
        public float Speed;
        public StartDirection StartingTo;
        private Rigidbody2D _rigidbody2D;

        private void Awake()
        {
            _rigidbody2D = GetComponent<Rigidbody2D>();
        }

        private void Start()
        {
            if(StartingTo == StartDirection.Up)
            {
                MoveUp();
            }else if (StartingTo == StartDirection.Down)
            {
                MoveDown();
            }else
            {
                // Only reached with a value outside the two named directions, such as a cast
                // integer.
                Debug.LogWarning("Undefined strafing start direction.");
                MoveDown();
            }
        }

        private void Update()
        {
            var position = transform.position;
            // While past a limit, the check runs every frame and sets the same velocity again
            // until the object is back inside.
            if (position.y > YUpperLimit)
            {
                MoveDown();
            }

            if (transform.position.y < YLowerLimit)
            {
                MoveUp();
            }
        }

        void MoveUp()
        {
            // Velocity is replaced outright, dropping any sideways motion.
            _rigidbody2D.velocity = Vector2.up *  Speed;
        }

        void MoveDown()
        {
            _rigidbody2D.velocity = Vector2.down * Speed;
        }
    }
}
