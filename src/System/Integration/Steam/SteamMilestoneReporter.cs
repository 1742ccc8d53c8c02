/*
 * Sets the Steam achievement whose name is the milestone's Id. When Steam is not initialized,
 * nothing is reported. When SetAchievement returns false, the milestone goes to
 * MessageBoxMilestoneReporter instead. ReportProgress does nothing.
 */
using Assets.Scripts.System.Slam.Milestones;
using Assets.Scripts.System.Slam.Milestones.Reporter;
using Steamworks;

namespace Assets.Scripts.System.Integration.Steam
{
    public class SteamMilestoneReporter : IMilestoneReporter
    {
        [Inject]
        public MessageBoxMilestoneReporter MessageBoxMilestoneReporter { get; set; }

        public void ReportMilestone(IMilestone l)
        {
            if (!SteamManager.Initialized)
            {
                return;
            }

            if (!SteamUserStats.SetAchievement(l.Id))
            {
                this.MessageBoxMilestoneReporter.ReportMilestone(l);
            }
        }

        public void ReportProgress(IMilestone milestone)
        {
        }
    }
}
