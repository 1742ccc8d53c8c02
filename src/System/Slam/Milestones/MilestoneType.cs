namespace Assets.Scripts.System.Slam.Milestones
{
    /// <summary>
    /// Which metric database a milestone is bound to: Global to the saved metrics, Run to the
    /// current run's, Level to the current level's. None has no database.
    /// </summary>
    public enum MilestoneType
    {
        None, Global, Run, Level
    }
}
