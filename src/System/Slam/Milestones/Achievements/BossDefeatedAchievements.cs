/*
 * Twelve boss achievements: four bosses, each with bronze, silver and gold tiers whose kill goals
 * are 1, 3 and 5. Each passes the boss's spacecraft name and its goal to
 * BossDefeatedAchievementBase, which completes it once that boss's kill count reaches the goal.
 */
namespace Assets.Scripts.System.Slam.Milestones.Achievements
{
    /// <summary>
    /// The name is the key read from the kill counter, so it has to match how that boss's kills are
    /// recorded. The same string is repeated in all three tiers.
    /// </summary>
    public class BronzeHoberMallowBossDefeatedAchievement : BossDefeatedAchievementBase
    {
        public BronzeHoberMallowBossDefeatedAchievement() : base("HoberMallow", 1) { }
    }

    public class SilverHoberMallowBossDefeatedAchievement : BossDefeatedAchievementBase
    {
        public SilverHoberMallowBossDefeatedAchievement() : base("HoberMallow", 3) { }
    }

    /// <summary>
    /// Completion needs kills at or above the goal, so a third HoberMallow kill completes bronze
    /// and silver but not this tier, which waits for the fifth.
    /// </summary>
    public class GoldHoberMallowBossDefeatedAchievement : BossDefeatedAchievementBase
    {
        public GoldHoberMallowBossDefeatedAchievement() : base("HoberMallow", 5) { }
    }

    public class BronzeSpaceWinnerBossDefeatedAchievement : BossDefeatedAchievementBase
    {
        public BronzeSpaceWinnerBossDefeatedAchievement() : base("SpaceWinner", 1) { }
    }

    public class SilverSpaceWinnerBossDefeatedAchievement : BossDefeatedAchievementBase
    {
        public SilverSpaceWinnerBossDefeatedAchievement() : base("SpaceWinner", 3) { }
    }

    public class GoldSpaceWinnerBossDefeatedAchievement : BossDefeatedAchievementBase
    {
        public GoldSpaceWinnerBossDefeatedAchievement() : base("SpaceWinner", 5) { }
    }

    public class BronzeHomunculusBossDefeatedAchievement : BossDefeatedAchievementBase
    {
        public BronzeHomunculusBossDefeatedAchievement() : base("Homunculus", 1) { }
    }

    public class SilverHomunculusBossDefeatedAchievement : BossDefeatedAchievementBase
    {
        public SilverHomunculusBossDefeatedAchievement() : base("Homunculus", 3) { }
    }

    public class GoldHomunculusBossDefeatedAchievement : BossDefeatedAchievementBase
    {
        public GoldHomunculusBossDefeatedAchievement() : base("Homunculus", 5) { }
    }

    public class BronzeTheHiveBossDefeatedAchievement : BossDefeatedAchievementBase
    {
        public BronzeTheHiveBossDefeatedAchievement() : base("TheHive", 1) { }
    }

    public class SilverTheHiveBossDefeatedAchievement : BossDefeatedAchievementBase
    {
        public SilverTheHiveBossDefeatedAchievement() : base("TheHive", 3) { }
    }

    public class GoldTheHiveBossDefeatedAchievement : BossDefeatedAchievementBase
    {
        public GoldTheHiveBossDefeatedAchievement() : base("TheHive", 5) { }
    }
}
