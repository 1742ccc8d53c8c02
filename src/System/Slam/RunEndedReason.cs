namespace Assets.Scripts.System.Slam
{
    public enum RunEndedReason
    {
        /// <summary>
        /// Completed is 0, so an unset reason reads as Completed.
        /// </summary>
        Completed, Died, Quit, QuitGraphSelection
    }
}
