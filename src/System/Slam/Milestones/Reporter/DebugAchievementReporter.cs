/*
 * Reporter whose Sync, ReportMilestone and ReportProgress bodies are all empty, so calling any of
 * them has no effect.
 */
using Assets.Scripts.System.Slam.Milestones;
using UnityEngine;
namespace Assets.Scripts.System.Slam.Milestones.Reporter
{
	public class DebugAchievementReporter : IMilestoneReporter
    {
        public void Sync()
        {
            // Do nothing
        }

        public void ReportMilestone(IMilestone l)
        {
        }

        public void ReportProgress(IMilestone milestone)
        {
        }
    }
}
