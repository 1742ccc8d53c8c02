/*
 * Records each reported milestone's Id in an ObservableList created by the constructor, so
 * whatever observes that list can react to completions.
 */
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Slam.Milestones;

namespace Assets.Scripts.System.Slam
{
    public class AchievementMetrics
    {
        public AchievementMetrics()
        {
            CompletedAchievements = new ObservableList<string>();
        }

        public ObservableList<string> CompletedAchievements { get; set; }

        public void ReportAchievementCompleted(IMilestone ach)
        {
            CompletedAchievements.Add(ach.Id);
        }
    }
}
