namespace Assets.Scripts.System.Slam.Milestones.Achievements
{
    /// <summary>
    /// Goals are hours of play summed over all spacecraft.
    /// </summary>
    public class PlayedFor1HourAchievement : PlayedTimeAchievementBase
    {
        public PlayedFor1HourAchievement() : base(1) { }
    }

    public class PlayedFor5HoursAchievement : PlayedTimeAchievementBase
    {
        public PlayedFor5HoursAchievement() : base(5) { }
    }

    public class PlayedFor10HoursAchievement : PlayedTimeAchievementBase
    {
        public PlayedFor10HoursAchievement() : base(10) { }
    }

    public class PlayedFor20HoursAchievement : PlayedTimeAchievementBase
    {
        public PlayedFor20HoursAchievement() : base(20) { }
    }

    /// <summary>
    /// The goal is in hours, so one day is passed as 24.
    /// </summary>
    public class PlayedFor1DayAchievement : PlayedTimeAchievementBase
    {
        public PlayedFor1DayAchievement() : base(24) { }
    }
}
