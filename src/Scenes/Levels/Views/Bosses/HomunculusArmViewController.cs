/*
 * Spawns and keeps up a fan of arms for one Homunculus part. Spawn lays out MaxArms arms at evenly
 * spaced angles, each with a random position, wiggle time, lifetime and tracking speed drawn from
 * the intervals. Each frame Update replaces every arm that is destroyed or being destroyed, so the
 * count stays at MaxArms. When the parent part starts exploding, it destroys all arms once and
 * stops. HoldingPlayer is shared with the arms, which use it to let only one of them grab the
 * target.
 */
using System.Linq;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Bosses
{
    public class HomunculusArmViewController : ViewBase
    {
        /// <summary>
        /// Angle for the next replacement arm; Spawn resets it, and each replacement moves it
        /// forward.
        /// </summary>
        private float _nextSpawnAngle;
        private HomunculusPartView _parentPart;
        private bool _isParentDead;

        [Inject]
        public SpawnController SpawnController { get; set; }

        [Inject]
        public IAudioService AudioService { get; set; }
        public Interval AngleInterval { get; set; }
        public Interval WiggleTimeInterval { get; set; }
        public Interval LifetileInterval { get; set; }
        public Interval SpeedInterval { get; set; }

        public bool SpawnAttackArms { get; set; }
        public int MaxArms { get; set; }
        public Vector2 SpawnPosition { get; set; }
        public float SpawnRadius { get; set; }
        
        public HomunculusArmView HoldingPlayer { get; set; }

        /// <summary>
        /// Live arms; Update prunes destroyed ones, so this list is what keeps the arm count topped
        /// up.
        /// </summary>
        private readonly global::System.Collections.Generic.List<HomunculusArmView> _currentArms = new global::System.Collections.Generic.List<HomunculusArmView>();

        protected override void Start()
        {
            base.Start();

            _parentPart = GetComponent<HomunculusPartView>();
        }

        public void Spawn()
        {
            // With AngleInterval.Start 0, End 180 and MaxArms 6, the step is 30 and arms spawn at
            // 0, 30, 60, 90, 120 and 150.
            var step = AngleInterval.End / MaxArms;
            var start = AngleInterval.Start;

            for (var i = 0f; i < MaxArms; i++)
            {
                SpawnArm(start);
                start += step;
            }

            _nextSpawnAngle = AngleInterval.Start;
        }

        private void SpawnArm(float angle)
        {
            var position = SpawnPosition.GetRandomPointInsideCircle(SpawnRadius);
            SpawnArm(position, angle, WiggleTimeInterval.GetRandomFloat(), LifetileInterval.GetRandomFloat());
        }

        private void SpawnArm(Vector3 position, float rotation, float wiggleTime, float lifetime)
        {
            // The new arm is registered in the list so Update can notice when it dies.
            var arm = SpawnController.SpawnHomunculusArm(gameObject, false, position, rotation, wiggleTime, lifetime);
            arm.TrackingSpeed = SpeedInterval.GetRandomFloat();
            _currentArms.Add(arm);
        }

        private void Update()
        {
            if (_isParentDead)
            {
                return;
            }

            if (_parentPart.Exploding)
            {
                // Set first so the destroy loop runs only once even though the part keeps
                // exploding.
                _isParentDead = true;
                foreach (var arm in _currentArms)
                {
                    arm.DestroyArm();
                }
                return;
            }

            // Unity's null check finds arms whose objects are already gone, and IsBeingDestroying
            // finds arms still fading out.
            var deadArms = _currentArms.Where(homunculusArmView => !homunculusArmView || homunculusArmView.IsBeingDestroying).ToList();
            // Counted before removal so exactly that many replacements are spawned below.
            var count = deadArms.Count;

            foreach (var armView in deadArms)
            {
                _currentArms.Remove(armView);
            }

            for (var i = 0; i < count; i++)
            {
                SpawnArm(_nextSpawnAngle);
                UpdateNextAngle();
            }
        }

        private void UpdateNextAngle()
        {
            // Each replacement moves the angle by Difference divided by MaxArms, for example 30
            // degrees for a 180-degree interval and six arms.
            _nextSpawnAngle += AngleInterval.Difference/MaxArms;
        }
    }
}
