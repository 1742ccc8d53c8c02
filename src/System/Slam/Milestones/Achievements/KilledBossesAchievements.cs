/*
 * Six global boss-kill tiers, with goals 10, 20, 50, 100, 500 and 1000.
 */
namespace Assets.Scripts.System.Slam.Milestones.Achievements
{
    /// <summary>
    /// These tiers use BossKillCountAchievementBase directly, so no boss name is passed. They lack
    /// the TotalChanged override that BossDefeatedAchievementBase adds to read one boss's kills by
    /// name.
    /// </summary>
    public class Killed10BossesAchievement : BossKillCountAchievementBase
    {
        public Killed10BossesAchievement() : base(10, MilestoneType.Global) { }
    }

    public class Killed20BossesAchievement : BossKillCountAchievementBase
    {
        public Killed20BossesAchievement() : base(20, MilestoneType.Global) { }
    }

    public class Killed50BossesAchievement : BossKillCountAchievementBase
    {
        public Killed50BossesAchievement() : base(50, MilestoneType.Global) { }
    }

    public class Killed100BossesAchievement : BossKillCountAchievementBase
    {
        public Killed100BossesAchievement() : base(100, MilestoneType.Global) { }
    }

    public class Killed500BossesAchievement : BossKillCountAchievementBase
    {
        public Killed500BossesAchievement() : base(500, MilestoneType.Global) { }
    }

    public class Killed1000BossesAchievement : BossKillCountAchievementBase
    {
        public Killed1000BossesAchievement() : base(1000, MilestoneType.Global) { }
    }
}
