namespace Assets.Scripts.System.Slam.Milestones.Achievements
{
    /// <summary>
    /// Ten drones in one run; the drone multiplier perk counts toward them.
    /// </summary>
    public class PlayerHas10DronesAchievement : DronePerkCountAchievementBase
    {
        public PlayerHas10DronesAchievement() : base(MilestoneType.Run, 10, true) { }
    }
}
