/*
 * Five global tiers of consumable uses, with goals 10, 50, 100, 500 and 1000, plus one achievement
 * on how many uses a single consumable holds at once.
 */
namespace Assets.Scripts.System.Slam.Milestones.Achievements
{
    public class ConsumableUsed10TimesAchievement : ConsumableUsageAchievementBase
    {
        public ConsumableUsed10TimesAchievement() : base(10, MilestoneType.Global) { }
    }

    public class ConsumableUsed50TimesAchievement : ConsumableUsageAchievementBase
    {
        public ConsumableUsed50TimesAchievement() : base(50, MilestoneType.Global) { }
    }

    public class ConsumableUsed100TimesAchievement : ConsumableUsageAchievementBase
    {
        public ConsumableUsed100TimesAchievement() : base(100, MilestoneType.Global) { }
    }

    public class ConsumableUsed500TimesAchievement : ConsumableUsageAchievementBase
    {
        public ConsumableUsed500TimesAchievement() : base(500, MilestoneType.Global) { }
    }

    public class ConsumableUsed1000TimesAchievement : ConsumableUsageAchievementBase
    {
        public ConsumableUsed1000TimesAchievement() : base(1000, MilestoneType.Global) { }
    }

    /// <summary>
    /// One unlocked consumable holds more than ten uses at once.
    /// </summary>
    public class ConsumableWithActiveCountOf10Achievement : ConsumableActiveCountAchievementBase
    {
        /// <summary>
        /// This base takes the milestone type first and the count second, the reverse of the usage
        /// tiers above. It is also a Run milestone rather than a Global one.
        /// </summary>
        public ConsumableWithActiveCountOf10Achievement() : base(MilestoneType.Run, 10) { }
    }
}
