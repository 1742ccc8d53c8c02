/*
 * Base for boss data, exposing a boss-level Spacecraft and stage count that only subclasses can
 * set.
 */
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses
{
    public abstract class BossData
    {
        protected BossData()
        {
        }

        public Spacecraft Spacecraft { get; protected set; }
        public int NumberOfStages { get; protected set; }
    }
}
