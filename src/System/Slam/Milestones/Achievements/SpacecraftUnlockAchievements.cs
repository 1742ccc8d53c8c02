namespace Assets.Scripts.System.Slam.Milestones.Achievements
{
    /// <summary>
    /// The name must equal the entry stored in the unlocked spacecraft list, or the achievement
    /// never completes.
    /// </summary>
    public class CorvetteSpacecraftUnlockAchievement : SpacecraftUnlockAchievementBase
    {
        public CorvetteSpacecraftUnlockAchievement() : base("Corvette") { }
    }

    public class DoveSpacecraftUnlockAchievement : SpacecraftUnlockAchievementBase
    {
        public DoveSpacecraftUnlockAchievement() : base("Dove") { }
    }

    public class EagleSpacecraftUnlockAchievement : SpacecraftUnlockAchievementBase
    {
        public EagleSpacecraftUnlockAchievement() : base("Eagle") { }
    }

    public class ErebusSpacecraftUnlockAchievement : SpacecraftUnlockAchievementBase
    {
        public ErebusSpacecraftUnlockAchievement() : base("Erebus") { }
    }

    public class KilgoreSpacecraftUnlockAchievement : SpacecraftUnlockAchievementBase
    {
        public KilgoreSpacecraftUnlockAchievement() : base("Kilgore") { }
    }

    public class LilySpacecraftUnlockAchievement : SpacecraftUnlockAchievementBase
    {
        public LilySpacecraftUnlockAchievement() : base("Lily") { }
    }

    public class StagSpacecraftUnlockAchievement : SpacecraftUnlockAchievementBase
    {
        public StagSpacecraftUnlockAchievement() : base("Stag") { }
    }

    /// <summary>
    /// Spelled StarFury with a capital F. This exact string is what gets compared against the
    /// stored names.
    /// </summary>
    public class StarFurySpacecraftUnlockAchievement : SpacecraftUnlockAchievementBase
    {
        public StarFurySpacecraftUnlockAchievement() : base("StarFury") { }
    }
}
