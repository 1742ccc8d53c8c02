namespace Assets.Scripts.System.Slam.Milestones.Achievements
{
    /// <summary>
    /// Each tier is a separate global class because the Id is the class name. The number is the
    /// perk count goal.
    /// </summary>
    public class PerksUnlocked5Achievement : PerkUnlockAchievementBase
    {
        public PerksUnlocked5Achievement() : base(5, MilestoneType.Global) { }
    }

    public class PerksUnlocked10Achievement : PerkUnlockAchievementBase
    {
        public PerksUnlocked10Achievement() : base(10, MilestoneType.Global) { }
    }

    public class PerksUnlocked25Achievement : PerkUnlockAchievementBase
    {
        public PerksUnlocked25Achievement() : base(25, MilestoneType.Global) { }
    }

    public class PerksUnlocked50Achievement : PerkUnlockAchievementBase
    {
        public PerksUnlocked50Achievement() : base(50, MilestoneType.Global) { }
    }

    public class PerksUnlocked80Achievement : PerkUnlockAchievementBase
    {
        public PerksUnlocked80Achievement() : base(80, MilestoneType.Global) { }
    }
}
