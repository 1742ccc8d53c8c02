namespace Assets.Scripts.System.Level.FormationFactories.Objects
{
    /// <summary>
    /// Minimum levels shared by the formations of the level folders.
    /// </summary>
    public static class Constants
    {
        public const int LevelFourIndex = 4;
        public const int LevelFiveIndex = 5;
    }
}
