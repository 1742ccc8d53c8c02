/*
 * Holds the parameters for generating a level's waves and derives values from a base RAM: a RAM
 * range scaled by RamOffset, a total RAM scaled by TotalRamMultiplier, and a ship total that is
 * drawn once and cached.
 */
namespace Assets.Scripts.System.Models.Levels
{
    using Unity.Helpers;

    public class WaveGenerationConfiguration
    {
        public WaveGenerationConfiguration()
        {
        }

        public int Level { get; set; }
        public int NrOfWaves { get; set; }
        public Interval RamOffset { get; set; }
        public float TotalRamMultiplier { get; set; }
        public Interval ShipsPerWave { get; set; }
        public float NewShipsProbability { get; set; }

        private int? _totalShipsPerWave;

        /// <summary>
        /// Scales both ends by baseRam; for example, 10 with an offset of 0.8 to 1.2 gives 8 to 12.
        /// Value stays unset, so GetValueOrRandom draws within that range.
        /// </summary>
        public Interval GetRamInterval(int baseRam)
        {
            var start = baseRam * this.RamOffset.Start;
            var end = baseRam * this.RamOffset.End;

            Interval ret = new Interval();

            ret.Start = start;
            ret.End = end;
            return ret;
        }

        public int GetTotalRam(int baseRam)
        {
            // The cast truncates toward zero: 7 × 1.5 = 10.5 gives 10.
            return (int)(baseRam * TotalRamMultiplier);
        }

        public int GetTotalShips()
        {
            // A random ships-per-wave count times NrOfWaves, cached on the first call so later
            // calls return the same total; for example, 4 per wave over 3 waves gives 12.
            return this._totalShipsPerWave ?? (this._totalShipsPerWave = RandomHelpers.GetRandomInt(this.ShipsPerWave) * this.NrOfWaves).Value;
        }
    }
}
