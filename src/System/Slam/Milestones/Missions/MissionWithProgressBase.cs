namespace Assets.Scripts.System.Slam.Milestones.Missions
{
    /// <summary>
    /// Mission with a numeric goal, set at construction.
    /// </summary>
    public abstract class MissionWithProgressBase : MissionBase
    {
        protected MissionWithProgressBase(MilestoneType type, MissionType missionType, float goal)
            : base(type, missionType)
        {
            Goal = goal;
        }
    }
}
