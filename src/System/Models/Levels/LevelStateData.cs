/*
 * Sealed state data with a private constructor, so Empty is its only instance and acts as the
 * no-data value.
 */
namespace Assets.Scripts.System.Models.Levels
{
    public sealed class LevelStateData : ILevelStateData
    {
        private LevelStateData()
            : base()
        {
           
        }

        public static LevelStateData Empty = new LevelStateData();
    }
}
