/*
 * Reporter that shows a message box when a milestone unlocks; Sync and ReportProgress do nothing.
 */
using Assets.Scripts.System.Resources;
using Assets.Scripts.System.Services;
namespace Assets.Scripts.System.Slam.Milestones.Reporter
{
    public class MessageBoxMilestoneReporter : IMilestoneReporter
    {
        [Inject]
        public IMessageBoxService MessageBoxService { get; set; }

        public void Sync()
        {
            // Do nothing
        }

        public void ReportMilestone(IMilestone l)
        {
            // The body fills the AchievementUnlocked format string with ResourceHelper's name for
            // the milestone, and 3f is the last argument to Show.
            MessageBoxService.Show(MenuStringResources.AchievementUnlocked, string.Format(MenuStringResources.AchievementUnlockedFormat, ResourceHelper.GetName(l)), 3f);
        }

        public void ReportProgress(IMilestone milestone)
        {
        }
    }
}
