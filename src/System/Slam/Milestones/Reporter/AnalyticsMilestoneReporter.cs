/*
 * Milestone reporter that forwards each unlocked milestone to the injected analytics service; Sync
 * and ReportProgress do nothing.
 */
using Assets.Scripts.System.Analytics;
using UnityEngine;
namespace Assets.Scripts.System.Slam.Milestones.Reporter
{
    public class AnalyticsMilestoneReporter : IMilestoneReporter
    {
        /// <summary>
        /// Must be set by injection before ReportMilestone runs, which uses it without a check.
        /// </summary>
        [Inject]
        public IAnalyticsService AnalyticsService { get; set; }

        public void Sync()
        {
            // Do nothing
        }

        public void ReportMilestone(IMilestone l)
        {
            AnalyticsService.ReportMilestone(l);
        }

        public void ReportProgress(IMilestone milestone)
        {
        }
    }
}
