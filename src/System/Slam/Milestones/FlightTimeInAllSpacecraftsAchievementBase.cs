/*
 * Completes when the flight hours across playable spacecraft add up to the per-craft goal times
 * the number of playable craft. Time on each craft is capped at the per-craft goal, so extra hours
 * on one craft cannot make up for another.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Slam.Model;
using UnityEngine;

namespace Assets.Scripts.System.Slam.Milestones
{
    public class FlightTimeInAllSpacecraftsAchievementBase : AchievementWithProgressBase
    {
        private readonly float _hourGoal;
        [Inject]
        public SpacecraftController SpacecraftController { get; set; }
        private ICollection<Spacecraft> _playableSpacecrafts;

        protected FlightTimeInAllSpacecraftsAchievementBase(float hourGoal)
            : base(MilestoneType.Global, hourGoal)
        {
            _hourGoal = hourGoal;
        }

        public override void Register(MetricDatabase database)
        {
            _playableSpacecrafts = SpacecraftController.GetPlayableSpacecrafts();
            // The number of playable craft is read once here; e.g. 2 hours and 3 craft give a goal
            // of 6.
            Goal = _hourGoal * _playableSpacecrafts.Count;

            ConfigureForProgress(database.PlayerMetrics.SpacecraftRelatedMetrics, OnSpacecraftChanged);
        }

        private float OnSpacecraftChanged(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            PlayerSpacecraftsMetrics metric = instance as PlayerSpacecraftsMetrics;
            // With a 2-hour cap, craft times of 5, 1 and 0.5 hours give 2 + 1 + 0.5 = 3.5; every
            // entry in the metric is summed, not only craft in _playableSpacecrafts.
            float currentlProgress = metric.Sum(m => Mathf.Min((float)m.Value.PlayedTime.TotalHours, _hourGoal));
            IsCompleted = currentlProgress >= Goal;

            return currentlProgress;
        }
    }
}
