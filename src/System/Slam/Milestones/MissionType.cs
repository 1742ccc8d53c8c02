namespace Assets.Scripts.System.Slam.Milestones
{
    /// <summary>
    /// Mission tier; one mission of each tier is picked per run.
    /// </summary>
    public enum MissionType
    {
        Bronze, Silver, Gold
    }
}
