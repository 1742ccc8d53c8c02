using System.Collections.Generic;

namespace Assets.Scripts.System.Slam.Milestones
{
    /// <summary>
    /// An entry of the achievement collection that stands for the achievements it generates.
    /// </summary>
    public interface IAchievementGenerator
    {
        ICollection<IAchievement> GeneratedAchievements { get; }
    }
}
