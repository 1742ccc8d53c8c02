/*
 * Level state data that carries the current Wave together with its number.
 */
using Assets.Scripts.System.Models.Waves;
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.System.Models.Levels
{
    public class WaveLevelData : ILevelStateData
    {
        public Wave Wave { get; set; }
        public int WaveNumber { get; set; }
    }
}
