/*
 * Moves the player ship straight from input each frame by setting the Rigidbody2D velocity, and
 * runs a timed dash. During the first part of a dash the object is on the PlayerDash layer with
 * its trail shown; it then returns to the Player layer. PlayerController.IsDashing is only cleared
 * after a recovery period, so a new dash cannot start until then. Firing and moving state are
 * written back to PlayerController.
 */
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Services;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Navigation
{
    public class PlayerNavigationModule : NavigationModule
    {
        public IInputManager Input;

        [Inject]
        public PlayerController PlayerController {get; set;}
        
        private float _initialRotation;
        private float _tilt;
        /// <summary>
        /// Dash timeline in seconds: boosted speed for 0.2, then 0.4 of recovery at normal speed,
        /// so a dash lasts 0.6 in all.
        /// </summary>
        private float _dashTime = 0.2f;
        private float _dashRecovery = 0.4f;
        private float _dashingTime;
        private TrailRenderer _dashTrail;

        protected override void Start()
        {
            base.Start();

            _initialRotation = Rigidbody2D.rotation;
            _dashTrail = GetComponentInChildren<TrailRenderer>();
        }

        private void Update()
        {
            if (!Input.IsEnabled)
            {
                return;
            }

            if(Input.Dash)
            {
                if(!PlayerController.IsDashing)
                {
                    StartDash();
                }
            }
            
            var moveVector = new Vector2(Input.MoveHorizontal, Input.MoveVertical);
            var speed = Spacecraft.Speed;

            if (PlayerController.IsFiring)
            {
                // Example: Speed 10 with a loadout modifier of 0.3 gives 7. IsFiring is set at the
                // end of the previous Update, so this uses last frame's input.
                speed *= 1 - PlayerController.GetLoadoutSpeedModifier();
            }

            if (PlayerController.IsDashing)
            {
                if (_dashingTime <= _dashTime)
                {
                    speed *= IsDashing();
                }
                else if (_dashingTime <= _dashTime + _dashRecovery)
                {
                    // Runs on every frame of the recovery window, restoring the Player layer and
                    // hiding the trail.
                    EndInvencibility();
                }

                // At exactly 0.6 both the layer reset above and this end run in the same frame.
                if (_dashingTime >= _dashTime + _dashRecovery)
                {
                    EndDash();
                }

                _dashingTime += Time.deltaTime;
            }

            // Clamping keeps diagonal input from being faster: (1, 1) at speed 10 becomes about
            // (7.07, 7.07) rather than length 14.1.
            Rigidbody2D.velocity = Vector2.ClampMagnitude(moveVector * speed, speed);
            Rigidbody2D.rotation = Rigidbody2D.velocity.y * _tilt + _initialRotation;

            PlayerController.IsMoving = Rigidbody2D.velocity.magnitude != 0f;
            PlayerController.IsFiring = Input.FireSimple;
        }

        private void StartDash()
        {
            AudioServiceView.Instance.PlayMiscSound(MiscSound.PlayerDash);
            PlayerController.IsDashing = true;
            _dashingTime = 0;

            gameObject.layer = LayerMask.NameToLayer("PlayerDash");
            _dashTrail.enabled = true;
        }

        private float IsDashing()
        {
            return Spacecraft.DashSpeedMultiplier;
        }

        private void EndInvencibility()
        {
            gameObject.layer = LayerMask.NameToLayer("Player");
            _dashTrail.enabled = false;
        }

        private void EndDash()
        {          
            PlayerController.IsDashing = false;
        }
    }

    
}
