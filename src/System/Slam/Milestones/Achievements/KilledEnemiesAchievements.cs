namespace Assets.Scripts.System.Slam.Milestones.Achievements
{
    /// <summary>
    /// Enemies are counted through the spacecraft kill base. Global keeps the count in the saved
    /// metrics across runs.
    /// </summary>
    public class Killed10EnemiesAchievement : SpacecraftKillCountAchievementBase
    {
        public Killed10EnemiesAchievement() : base(10, MilestoneType.Global) { }
    }

    public class Killed100EnemiesAchievement : SpacecraftKillCountAchievementBase
    {
        public Killed100EnemiesAchievement() : base(100, MilestoneType.Global) { }
    }

    public class Killed500EnemiesAchievement : SpacecraftKillCountAchievementBase
    {
        public Killed500EnemiesAchievement() : base(500, MilestoneType.Global) { }
    }

    public class Killed1000EnemiesAchievement : SpacecraftKillCountAchievementBase
    {
        public Killed1000EnemiesAchievement() : base(1000, MilestoneType.Global) { }
    }

    public class Killed5000EnemiesAchievement : SpacecraftKillCountAchievementBase
    {
        public Killed5000EnemiesAchievement() : base(5000, MilestoneType.Global) { }
    }

    public class Killed10000EnemiesAchievement : SpacecraftKillCountAchievementBase
    {
        public Killed10000EnemiesAchievement() : base(10000, MilestoneType.Global) { }
    }

    public class Killed20000EnemiesAchievement : SpacecraftKillCountAchievementBase
    {
        public Killed20000EnemiesAchievement() : base(20000, MilestoneType.Global) { }
    }

    public class Killed50000EnemiesAchievement : SpacecraftKillCountAchievementBase
    {
        public Killed50000EnemiesAchievement() : base(50000, MilestoneType.Global) { }
    }

    /// <summary>
    /// Goal and Progress are floats, which hold whole counts exactly up to 16777216, well above
    /// this goal.
    /// </summary>
    public class Killed100000EnemiesAchievement : SpacecraftKillCountAchievementBase
    {
        public Killed100000EnemiesAchievement() : base(100000, MilestoneType.Global) { }
    }
}
