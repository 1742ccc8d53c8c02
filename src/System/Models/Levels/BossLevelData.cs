/*
 * Wave level data kept as a separate type for boss levels, with no members of its own.
 */
namespace Assets.Scripts.System.Models.Levels
{
    public class BossLevelData : WaveLevelData
    {
        public BossLevelData() 
        {
            
        }
    }
}
