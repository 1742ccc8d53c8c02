/*
 * Six tiers of the cleared-all-levels achievement, each passing only the number in its name (1, 2,
 * 5, 10, 20 or 50) to ClearedAllLevelsInRunAchievementBase. Unlike the tiers in the other
 * achievement files, no milestone type is passed here.
 */
namespace Assets.Scripts.System.Slam.Milestones.Achievements
{
    public class ClearedAllLevels1TimeAchievement : ClearedAllLevelsInRunAchievementBase
    {
        public ClearedAllLevels1TimeAchievement() : base(1) { }
    }

    public class ClearedAllLevels2TimesAchievement : ClearedAllLevelsInRunAchievementBase
    {
        public ClearedAllLevels2TimesAchievement() : base(2) { }
    }

    public class ClearedAllLevels5TimesAchievement : ClearedAllLevelsInRunAchievementBase
    {
        public ClearedAllLevels5TimesAchievement() : base(5) { }
    }

    public class ClearedAllLevels10TimesAchievement : ClearedAllLevelsInRunAchievementBase
    {
        public ClearedAllLevels10TimesAchievement() : base(10) { }
    }

    public class ClearedAllLevels20TimesAchievement : ClearedAllLevelsInRunAchievementBase
    {
        public ClearedAllLevels20TimesAchievement() : base(20) { }
    }

    public class ClearedAllLevels50TimesAchievement : ClearedAllLevelsInRunAchievementBase
    {
        public ClearedAllLevels50TimesAchievement() : base(50) { }
    }
}
