/*
 * Six death-count achievements with goals 10, 50, 100, 200, 500 and 1000. Each passes only its
 * goal to DeathAchievementBase, and no milestone type is passed here.
 */
namespace Assets.Scripts.System.Slam.Milestones.Achievements
{
    public class Died10TimeAchievement : DeathAchievementBase
    {
        public Died10TimeAchievement() : base(10) { }
    }

    public class Died50TimeAchievement : DeathAchievementBase
    {
        public Died50TimeAchievement() : base(50) { }
    }

    public class Died100TimeAchievement : DeathAchievementBase
    {
        public Died100TimeAchievement() : base(100) { }
    }

    public class Died200TimeAchievement : DeathAchievementBase
    {
        public Died200TimeAchievement() : base(200) { }
    }

    public class Died500TimeAchievement : DeathAchievementBase
    {
        public Died500TimeAchievement() : base(500) { }
    }

    public class Died1000TimeAchievement : DeathAchievementBase
    {
        public Died1000TimeAchievement() : base(1000) { }
    }
}
