/*
 * Ball that fires diagonally up or down, then flies until it crosses either the vertical or the
 * horizontal bound. After that, each step it slides along one axis toward the player. Once it is
 * lined up within RelativeDistanceToPlayerToFire, it fires a single shot along the other axis and
 * then coasts. A value of -1 in _maxY or _maxX marks which bound was crossed, and only one of them
 * ever gets set.
 */
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Weapons
{
    public class FollowBallView : BallViewBase
    {
        /// <summary>
        /// Bound fractions of ScreenHelpers.WorldSize used in Start; with WorldSize.y 5 and 0.9,
        /// the y bound is crossed at |y| &gt;= 4.5.
        /// </summary>
        public float MaxYRelative = 0.9f;
        public float MaxXRelative = 0.9f;
        /// <summary>
        /// Compared directly against world-space coordinate differences to the player.
        /// </summary>
        public float RelativeDistanceToPlayerToFire = 0.1f;
        private float _maxY;
        private float _maxX;
        private bool _fired;
        protected override void Start()
        {
            base.Start();
            _maxY = ScreenHelpers.WorldSize.y * MaxYRelative;
            _maxX = ScreenHelpers.WorldSize.x * MaxXRelative;
        }

        protected override void DoFixedUpdate()
        {
            if (_fired || !Player)
                return;
            // Y mode runs here; X mode is tested separately below.
            if (_maxY < 0)
            {
                HandleYFire();
            }

            if (_maxX < 0)
            {
                HandleXFire();
            }
            else
            {
                var pos = transform.position;
                // Y is checked first. Once _maxY is -1 this test is true on every later step, so
                // the x bound is never reached again.
                if (Mathf.Abs(pos.y) >= _maxY)
                {
                    _maxY = -1;
                }
                else if (Mathf.Abs(transform.position.x) >=
                         _maxX)
                {
                    _maxX = -1;
                }
            }
        }
        private void HandleXFire()
        {
            // Velocity is cleared before each impulse, so the ball moves at a steady speed along
            // one axis instead of gathering speed.
            Rigidbody2D.velocity = Vector2.zero;
            var diff = Player.transform.position - transform.position;
            if (global::System.Math.Abs(diff.y) <= RelativeDistanceToPlayerToFire)
            {
                // Lined up vertically with the player: the y part is dropped, giving a purely
                // horizontal shot toward them.
                ApplyWeaponForce((diff - new Vector3(0, diff.y)).normalized);
                _fired = true;
                return;
            }
            // Keeping only the y part slides the ball vertically toward the player's height; diff
            // (3, -2) becomes (0, -1).
            diff -= new Vector3(diff.x, 0);
            diff = diff.normalized;
            ApplyWeaponForce(diff);

        }
        private void HandleYFire()
        {
            Rigidbody2D.velocity = Vector2.zero;
            var diff = Player.transform.position - transform.position;
            // Lined up horizontally with the player: the x part is dropped, giving a purely
            // vertical shot.
            if (global::System.Math.Abs(diff.x) <= RelativeDistanceToPlayerToFire)
            {
                ApplyWeaponForce((diff - new Vector3(diff.x, 0)).normalized);
                _fired = true;
                return;
            }
            // Keeping only the x part slides the ball sideways until it is above or below the
            // player.
            diff -= new Vector3(0, diff.y);
            diff = diff.normalized;
            ApplyWeaponForce(diff);

        }
        protected override void ReadyToFire()
        {
            ApplyWeaponForce(GetRandomUpOrDown());
        }
    }
}
