/*
 * Initialize gives the body a constant velocity of size speed, at right angles to perpendicularTo,
 * with its sign chosen by which side of the line through the origin along perpendicularTo the
 * object is on.
 */
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    [RequireComponent(typeof(Rigidbody2D))]
    public class LinearPathingBehaviour : MonoBehaviour
    {
        private Rigidbody2D _rigidbody2D;

        private void Awake()
        {
            _rigidbody2D = GetComponent<Rigidbody2D>();
        }

        public void Initialize(float speed, Vector2 perpendicularTo)
        {
            var perpendicular = new Vector2(perpendicularTo.y, -perpendicularTo.x);
            var answer = Vector2.zero;
            var position = transform.position;
            // Cross product of perpendicularTo and the position; e.g. perpendicularTo (1,0) and
            // position (0,2) give side 2, so velocity becomes (0,-speed).
            var side = (perpendicularTo.x - answer.x) * (position.y - answer.y) -
                       (perpendicularTo.y - answer.y) * (position.x - answer.x);
            _rigidbody2D.velocity = perpendicular.normalized*speed * Mathf.Sign(side);
        }
    }
}
