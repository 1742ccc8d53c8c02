/*
 * Each physics step, moves along Path's waypoints and pushes the craft toward the current one
 * through ApplyForce. A waypoint is left only after the craft has arrived and waited past its
 * WaitingTime. Path must be set before Start.
 */
using Assets.Scripts.System.Pathing;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours.Pathing
{
    public class EnemyPathingNavigationModule : AiNavigationModule
    {
        public Path Path { get; set; }
        protected Waypoint TargetWaypoint;
        int _currentWaypoint;
        float _waitedTime;

        protected override void Start()
        {
            base.Start();
            TargetWaypoint = Path.GetWaypoint(_currentWaypoint);
        }

        void FixedUpdate()
        {
            UpdateWaypoint();
            ApplyForce(TargetWaypoint.Position);
        }

        protected void UpdateWaypoint()
        {

            if (!Path.CheckArrival(transform.position, _currentWaypoint))
            {
                return;
            }
            // The wait counts fixed steps and uses <=, so it runs a little past WaitingTime; with
            // WaitingTime 0 one extra step is still spent.
            if (_waitedTime <= TargetWaypoint.WaitingTime)
            {
                _waitedTime += Time.fixedDeltaTime;
                return;
            }
            _currentWaypoint++;
            _waitedTime = 0f;
            TargetWaypoint = Path.GetWaypoint(_currentWaypoint);
        }

    }
}
