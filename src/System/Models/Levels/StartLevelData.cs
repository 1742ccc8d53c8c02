/*
 * Level state data that carries a LevelConfiguration, which stays null until assigned.
 */
namespace Assets.Scripts.System.Models.Levels
{
    public class StartLevelData : ILevelStateData
    {
        public StartLevelData()
        {
        }

        public LevelConfiguration Configuration { get; set; }
    }
}
