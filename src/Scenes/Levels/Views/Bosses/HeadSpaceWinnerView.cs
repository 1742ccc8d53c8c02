/*
 * Moves the head part of the winner boss. It alternates between chasing the player at full torque
 * and drifting with reduced torque, and sets an animator flag while the radar sees a target. The
 * radar is set up once in Start with a 180-degree, range-3 cone, and set up again whenever it
 * reports a target. When the part may not leave the player, pathing just keeps the full torque.
 */
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Modules.Navigation;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Bosses
{
    public class HeadSpaceWinnerView : SpaceWinnerPartView
    {
        private static readonly Radar RadarConfig = new Radar {Angle = 180, Range = 3};
        private RadarView _radar;
        private Animator _winnerAnimator;
        private FollowTarget2NavigationModule _pathing;
        private float _nextTimeToPerform;

        public float Torque { get; set; }

        /// <summary>
        /// Seconds of full-torque chasing before the drift phase.
        /// </summary>
        public float TimeSpentChasing = 3f;
        public float TimeNotChasing = 1.5f;

        private bool _isChasing = true;

        protected override void Start()
        {
            base.Start();

            _radar = GetComponentInChildren<RadarView>();
            _radar.Setup(RadarConfig);

            _winnerAnimator = GetComponent<Animator>();
            _pathing = GetComponent<FollowTarget2NavigationModule>();
        }

        private void Update()
        {
            base.Update();

            UpdateEnemyNearby();
            UpdatePathing();
        }

        private void UpdatePathing()
        {
            if (!CanDivergeFromFollowingPlayer)
            {
                _pathing.Torque = Torque;
                return;
            }

            // Zero marks the start of a new chasing window; that window then ends TimeSpentChasing
            // seconds from now.
            if (_nextTimeToPerform == 0)
            {
                _nextTimeToPerform = Time.time + TimeSpentChasing;
            }

            if (_nextTimeToPerform > Time.time)
            {
                return;
            }

            if (_isChasing)
            {
                // With TimeNotChasing 1.5 and six parts in Part.Parent, Random.Range(3, 6) yields
                // 3, 4 or 5, so the drift lasts 2.0, 1.875 or 1.8 seconds.
                _nextTimeToPerform = Time.time + TimeNotChasing + TimeNotChasing / Random.Range(Part.Parent.Count / 2, Part.Parent.Count);
                _isChasing = false;
                // Cuts turning strength to a tenth, for example 120 to 12, so the head mostly
                // drifts.
                _pathing.Torque /= 10;
            }
            else
            {
                // Resetting to zero makes the next call open a fresh chasing window.
                _nextTimeToPerform = 0;
                _isChasing = true;
                _pathing.Torque = Torque;
            }
        }

        private void UpdateEnemyNearby()
        {
            var present = false;

            if (_radar.Target != null)
            {
                _radar.Setup(RadarConfig);
                present = true;
            }

            // The bool is written every frame, so it clears as soon as the radar loses its target.
            _winnerAnimator.SetBool("PlayerClose", present);
        }
    }
}
