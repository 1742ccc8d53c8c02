/*
 * Builds the achievement list from the achievement controller. It keeps only achievements that are
 * unlocked or completed and copies each into an AchievementInfo with a localized name and
 * description. InitializeAchievements rebuilds the list on each call and must run before
 * Achievements or the counters are read.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Scenes.StellarNet.Models;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Resources;
using Assets.Scripts.System.Slam.Milestones;

namespace Assets.Scripts.Scenes.StellarNet.ViewModels
{
    public class StellarNetAchievementViewModel
    {
        [Inject]
        public AchievementController AchievementController { get; set; }

        public List<AchievementInfo> Achievements { get; set; }

        public int TotalAchievements { get; set; }
        public int UnlockedAchievements { get; set; }
        public int CompletedAchievements { get; set; }

        public void InitializeAchievements()
        {
            Achievements = new List<AchievementInfo>(AchievementController.Achievements
                .Where(a=>a.IsUnlocked || a.IsCompleted)
                .Select(a => new AchievementInfo
            {
                Name = ResourceHelper.GetName(a),
                Description = ResourceHelper.GetDescription(a),
                Id = a.Id,
                Goal = a.Goal,
                HasProgress = a.HasProgress,
                IsUnlocked = a.IsUnlocked,
                Progress = a.Progress,
                IsCompleted = a.IsCompleted
            }));
            // The total counts every achievement, including those filtered out of the list above.
            TotalAchievements = AchievementController.Achievements.Count;
            CompletedAchievements = Achievements.Count(a => a.IsCompleted);
            // Here "unlocked" means shown but not completed. For example, 10 shown with 4
            // completed gives 6, so an achievement that is both unlocked and completed counts only
            // as completed.
            UnlockedAchievements = Achievements.Count - CompletedAchievements;
        }
    }
}
