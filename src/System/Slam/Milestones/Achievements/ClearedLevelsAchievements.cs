/*
 * Six global tiers of total levels cleared, with goals from 10 to 1000, built on
 * TotalLevelClearedAchievementBase, plus one run-length achievement built on
 * LevelsClearedInRunAchievementBase.
 */
namespace Assets.Scripts.System.Slam.Milestones.Achievements
{
    public class Cleared10LevelsAchievement : TotalLevelClearedAchievementBase
    {
        public Cleared10LevelsAchievement() : base(10, MilestoneType.Global) { }
    }

    public class Cleared50LevelsAchievement : TotalLevelClearedAchievementBase
    {
        public Cleared50LevelsAchievement() : base(50, MilestoneType.Global) { }
    }

    public class Cleared100LevelsAchievement : TotalLevelClearedAchievementBase
    {
        public Cleared100LevelsAchievement() : base(100, MilestoneType.Global) { }
    }

    public class Cleared200LevelsAchievement : TotalLevelClearedAchievementBase
    {
        public Cleared200LevelsAchievement() : base(200, MilestoneType.Global) { }
    }

    public class Cleared500LevelsAchievement : TotalLevelClearedAchievementBase
    {
        public Cleared500LevelsAchievement() : base(500, MilestoneType.Global) { }
    }

    public class Cleared1000LevelsAchievement : TotalLevelClearedAchievementBase
    {
        public Cleared1000LevelsAchievement() : base(1000, MilestoneType.Global) { }
    }

    /// <summary>
    /// Twenty levels cleared in one run whose level graph has at least twenty points.
    /// </summary>
    public class Cleared20LevelsInAtLeast20LongAGraph : LevelsClearedInRunAchievementBase
    {
        /// <summary>
        /// Both arguments are 20, so their order does not matter here. Giving them different values
        /// needs a look at which one the base treats as the levels goal and which as the graph
        /// length.
        /// </summary>
        public Cleared20LevelsInAtLeast20LongAGraph() : base(20, 20) { }
    }
}
