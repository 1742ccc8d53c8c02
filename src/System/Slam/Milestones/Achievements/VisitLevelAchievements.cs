using Assets.Scripts.System.Models.Levels;

namespace Assets.Scripts.System.Slam.Milestones.Achievements
{
    /// <summary>
    /// Visits to Regular levels, counted in the global metrics. Each tier is its own class, so each
    /// has its own Id.
    /// </summary>
    public class VisitRegular10TimeAchievement : LevelVisitAchievementBase
    {
        public VisitRegular10TimeAchievement() : base(LevelType.Regular, 10, MilestoneType.Global) { }
    }

    public class VisitRegular100TimeAchievement : LevelVisitAchievementBase
    {
        public VisitRegular100TimeAchievement() : base(LevelType.Regular, 100, MilestoneType.Global) { }
    }

    public class VisitRegular500TimeAchievement : LevelVisitAchievementBase
    {
        public VisitRegular500TimeAchievement() : base(LevelType.Regular, 500, MilestoneType.Global) { }
    }

    public class VisitRegular1000TimeAchievement : LevelVisitAchievementBase
    {
        public VisitRegular1000TimeAchievement() : base(LevelType.Regular, 1000, MilestoneType.Global) { }
    }

    public class VisitRegular2000TimeAchievement : LevelVisitAchievementBase
    {
        public VisitRegular2000TimeAchievement() : base(LevelType.Regular, 2000, MilestoneType.Global) { }
    }

    /// <summary>
    /// A goal of 1 completes on the first merchant visit recorded in the saved metrics.
    /// </summary>
    public class VisitMerchant1TimeAchievement : LevelVisitAchievementBase
    {
        public VisitMerchant1TimeAchievement() : base(LevelType.Merchant, 1, MilestoneType.Global) { }
    }

    public class VisitMerchant10TimeAchievement : LevelVisitAchievementBase
    {
        public VisitMerchant10TimeAchievement() : base(LevelType.Merchant, 10, MilestoneType.Global) { }
    }

    public class VisitMerchant100TimeAchievement : LevelVisitAchievementBase
    {
        public VisitMerchant100TimeAchievement() : base(LevelType.Merchant, 100, MilestoneType.Global) { }
    }

    public class VisitMerchant1000TimeAchievement : LevelVisitAchievementBase
    {
        public VisitMerchant1000TimeAchievement() : base(LevelType.Merchant, 1000, MilestoneType.Global) { }
    }

    /// <summary>
    /// A lost lord is a Boss level, as in the lost lord missions.
    /// </summary>
    public class VisitLostLord1TimeAchievement : LevelVisitAchievementBase
    {
        public VisitLostLord1TimeAchievement() : base(LevelType.Boss, 1, MilestoneType.Global) { }
    }

    /// <summary>
    /// The class names say LostLord, while the level type is Boss.
    /// </summary>
    public class VisitLostLord10TimeAchievement : LevelVisitAchievementBase
    {
        public VisitLostLord10TimeAchievement() : base(LevelType.Boss, 10, MilestoneType.Global) { }
    }

    public class VisitLostLord50TimeAchievement : LevelVisitAchievementBase
    {
        public VisitLostLord50TimeAchievement() : base(LevelType.Boss, 50, MilestoneType.Global) { }
    }

    public class VisitLostLord100TimeAchievement : LevelVisitAchievementBase
    {
        public VisitLostLord100TimeAchievement() : base(LevelType.Boss, 100, MilestoneType.Global) { }
    }

    /// <summary>
    /// An overlord is a FinalBoss level, as in the overlord missions.
    /// </summary>
    public class VisitOverlord1TimeAchievement : LevelVisitAchievementBase
    {
        public VisitOverlord1TimeAchievement() : base(LevelType.FinalBoss, 1, MilestoneType.Global) { }
    }

    public class VisitOverlord10TimeAchievement : LevelVisitAchievementBase
    {
        public VisitOverlord10TimeAchievement() : base(LevelType.FinalBoss, 10, MilestoneType.Global) { }
    }

    /// <summary>
    /// Overlord tiers include 25, which the lost lord tiers do not. Each tier is an independent
    /// class with its own goal.
    /// </summary>
    public class VisitOverlord25TimeAchievement : LevelVisitAchievementBase
    {
        public VisitOverlord25TimeAchievement() : base(LevelType.FinalBoss, 25, MilestoneType.Global) { }
    }

    public class VisitOverlord50TimeAchievement : LevelVisitAchievementBase
    {
        public VisitOverlord50TimeAchievement() : base(LevelType.FinalBoss, 50, MilestoneType.Global) { }
    }

    /// <summary>
    /// The highest overlord tier, at 100 FinalBoss visits in the saved metrics.
    /// </summary>
    public class VisitOverlord100TimeAchievement : LevelVisitAchievementBase
    {
        public VisitOverlord100TimeAchievement() : base(LevelType.FinalBoss, 100, MilestoneType.Global) { }
    }
}
