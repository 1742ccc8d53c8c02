/*
 * Builds a ship mix that fits a RAM budget, and picks ships at random. SpacecraftCountDictionary
 * counts copies of each ship type and keeps CurrentRam equal to the sum of Ram times count.
 * EnsureTotalRam swaps one ship per try, for at most 100 tries, until that sum lies between 90% of
 * TotalRam and TotalRam. SpacecraftSelector draws a requested number of ships from its list and
 * can remember the ones it picked so later draws reuse them.
 */
namespace Assets.Scripts.System.Models.Levels
{
    using global::System.Collections.Generic;
    using global::System.Linq;
    using Unity.Helpers;

    public class SpacecraftCountDictionary : Dictionary<Spacecraft.Spacecraft, int>
    {
        /// <summary>
        /// Every ship starts with a count of one, so CurrentRam begins as the sum of their Ram. A
        /// ship listed twice in ships is counted twice.
        /// </summary>
        public SpacecraftCountDictionary(int totalRam, IEnumerable<Spacecraft.Spacecraft> ships)
        {
            this.TotalRam = totalRam;
            foreach (var spacecraft in ships)
            {
                this.Add(spacecraft, 1);
            }
        }

        public int TotalRam { get; set; }
        public int CurrentRam { get; set; }

        /// <summary>
        /// Hides Dictionary.Add so that a repeated key raises the count instead of throwing, and
        /// keeps CurrentRam in step. Adding 2 of a ship with Ram 3 raises it by 6. Calls made
        /// through a Dictionary-typed reference bypass this method.
        /// </summary>
        public new void Add(Spacecraft.Spacecraft c, int count)
        {
            if (!this.ContainsKey(c))
            {
                base.Add(c, count);
            }
            else
            {
                this[c] += count;
            }

            this.CurrentRam += c.Ram * count;
        }

        /// <summary>
        /// A key not in the dictionary throws KeyNotFoundException from the indexer.
        /// </summary>
        public void Remove(Spacecraft.Spacecraft c)
        {
            this.CurrentRam -= c.Ram;
            this[c]--;
        }

        /// <summary>
        /// Each try checks the budget first, then swaps a single ship towards it. Example: TotalRam
        /// 100 and CurrentRam 120 leads to removal swaps. When every ship has the same Ram, a swap
        /// changes nothing, so all 100 tries pass and the method returns false.
        /// </summary>
        public bool EnsureTotalRam()
        {
            int tryCount = 0;
            while (tryCount < 100)
            {
                tryCount++;

                if (this.HasAcceptableRam())
                {
                    return true;
                }

                if (this.CurrentRam > this.TotalRam)
                {
                    this.RemoveShipsUntilAcceptable();
                }
                else
                {
                    this.AddShipsUntilAcceptable();
                }
            }

            return false;
        }

        /// <summary>
        /// Trades one copy of the highest-Ram ship still in stock for one of the lowest-Ram type,
        /// even a type at count zero. This lowers CurrentRam by the difference: swapping Ram 5 for
        /// Ram 1 lowers it by 4.
        /// </summary>
        private void RemoveShipsUntilAcceptable()
        {
            var shipWithMostRam = this.GetShipWithMostRam(true);
            var shipWithLessRam = this.GetShipWithLessRam(false);

            this.Swap(shipWithLessRam, shipWithMostRam);
        }

        /// <summary>
        /// The reverse trade: one copy of the lowest-Ram ship in stock becomes one of the
        /// highest-Ram type, raising CurrentRam by their difference.
        /// </summary>
        private void AddShipsUntilAcceptable()
        {
            var shipWithMostRam = this.GetShipWithMostRam(false);
            var shipWithLessRam = this.GetShipWithLessRam(true);

            this.Swap(shipWithMostRam, shipWithLessRam);
        }

        /// <summary>
        /// First throws on an empty sequence, for example when withCount is true and every count
        /// has reached zero.
        /// </summary>
        private Spacecraft.Spacecraft GetShipWithMostRam(bool withCount)
        {
            return this.GetShips(withCount)
                .OrderByDescending(s => s.Ram)
                .First();
        }

        private Spacecraft.Spacecraft GetShipWithLessRam(bool withCount)
        {
            return this.GetShips(withCount)
                .OrderBy(s => s.Ram)
                .First();
        }

        /// <summary>
        /// With withCount false every key is yielded; with true, only types whose count is
        /// positive.
        /// </summary>
        private IEnumerable<Spacecraft.Spacecraft> GetShips(bool withCount)
        {
            return this.Keys
                .Where(c => !withCount || this[c] > 0);
        }

        private void Swap(Spacecraft.Spacecraft source, Spacecraft.Spacecraft target)
        {
            this.Remove(target);
            this.Add(source, 1);
        }

        /// <summary>
        /// On budget means exactly equal, or under by at most 10%. With TotalRam 100, a CurrentRam
        /// from 90 to 100 passes, while 89 or 101 fails.
        /// </summary>
        private bool HasAcceptableRam()
        {
            return this.CurrentRam == this.TotalRam ||
                   this.CurrentRam <= this.TotalRam && (float)this.CurrentRam / (float)this.TotalRam >= 0.90f;
        }
    }

    /// <summary>
    /// Picks ships from its own list. With selectUnique it remembers each newly picked ship, and
    /// later picks usually come from those remembered ones.
    /// </summary>
    public class SpacecraftSelector : List<Spacecraft.Spacecraft>
    {
        private readonly bool _selectUnique;
        private List<Spacecraft.Spacecraft> _choosenShips = new List<Spacecraft.Spacecraft>();
        public SpacecraftSelector(IEnumerable<Spacecraft.Spacecraft> ships,bool selectUnique = false) : base(ships)
        {
            this._selectUnique = selectUnique;
        }

        /// <summary>
        /// A lazy iterator: nothing is picked until it is enumerated, and each enumeration picks
        /// afresh. With selectUnique, a GetRandomBool(0.1f) draw that comes up true asks for a ship
        /// not yet chosen; any other draw goes through GetShip.
        /// </summary>
        public IEnumerable<Spacecraft.Spacecraft> GetSpacecrafts(int count)
        {
            while (count-- > 0)
            {
                Spacecraft.Spacecraft ret;
                if (this._selectUnique && RandomHelpers.GetRandomBool(0.1f))
                {
                    ret = this.GetNewShip();
                }
                else
                {
                    ret = this.GetShip();
                }
                yield return ret;
            }
        }

        /// <summary>
        /// Takes the first ship in a shuffled order of the list that is not yet remembered. When
        /// none is left, it reuses a remembered ship, or returns null if none was ever remembered,
        /// as happens with an empty list.
        /// </summary>
        private Spacecraft.Spacecraft GetNewShip()
        {
            var ret =
                CollectionHelpers.Shuffle(this)
                    .Except(this._choosenShips)
                    .FirstOrDefault();

            if (ret == null)
            {
                return this._choosenShips.Count == 0 ? null : this.GetShip();
            }
            else
            {
                // Without selectUnique nothing is remembered, so GetShip always falls through to
                // this method and each pick is a fresh random ship from the whole list.
                if (this._selectUnique)
                {
                    this._choosenShips.Add(ret);
                }

                return ret;
            }
        }

        /// <summary>
        /// Defers to GetNewShip until some ship is remembered, then picks a random remembered one.
        /// The two methods call each other only under opposite conditions (remembered list empty or
        /// not empty), so the calls cannot recurse endlessly.
        /// </summary>
        private Spacecraft.Spacecraft GetShip()
        {
            return this._choosenShips.Count == 0
                    ? this.GetNewShip()
                    : CollectionHelpers.Shuffle(this._choosenShips).First();
        }
    }
}
