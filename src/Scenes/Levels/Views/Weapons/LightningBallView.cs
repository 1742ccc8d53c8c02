/*
 * Ball that zigzags. After growing it fires along DirUp or DirDown, alternating between them each
 * time it turns. Once RandomChangeDirectionWaitTime has passed since the last turn, every physics
 * step has a coin-flip chance to turn again.
 */
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Weapons
{
    public class LightningBallView : BallViewBase
    {
        public float RandomChangeDirectionWaitTime = 0.8f;

        private Vector3 _lastDir;
        private float _timeToRandomlyChangeDir;

        protected override void Start()
        {
            base.Start();
            // A random seed for _lastDir means the first shot from ReadyToFire goes the other way.
            _lastDir = GetRandomUpOrDown();
        }

        protected override void DoFixedUpdate()
        {
            // Before the wait expires no turn happens; after it, each step turns with a 50%
            // chance.
            if (_timeToRandomlyChangeDir <= Time.time)
            {
                if (RandomHelpers.GetRandomBool())
                {
                    GoToNextDirection();
                }
            }
        }

        protected override void ReadyToFire()
        {
            GoToNextDirection();
        }

        private void GoToNextDirection()
        {
            // Velocity is cleared before the impulse, so each leg starts at the same speed rather
            // than adding to the old motion.
            Rigidbody2D.velocity = Vector2.zero;
            ApplyWeaponForce(GetNextDirection());
            _timeToRandomlyChangeDir = RandomChangeDirectionWaitTime + Time.time;
        }

        private Vector3 GetNextDirection()
        {
            // Any _lastDir other than DirDown leads to DirDown, so the directions strictly
            // alternate.
            Vector3 next = _lastDir == DirDown ? DirUp : DirDown;
            _lastDir = next;
            return next;
        }
    }
}
