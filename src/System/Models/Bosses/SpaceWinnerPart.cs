/*
 * Models the segments of a boss worm: each part knows whether it is head or tail and which worm
 * holds it. The worm reports every destroyed part to its owning boss.
 */
namespace Assets.Scripts.System.Models.Bosses
{
    public class SpaceWinnerPart : Spacecraft.Spacecraft
    {
        public SpaceWinnerPartType PartType { get; set; }
        public bool IsHead => PartType == SpaceWinnerPartType.Head;
        public bool IsTail => PartType == SpaceWinnerPartType.Tail;

        public SpaceWinnerWorm Parent { get; set; }
    }

    public class SpaceWinnerWorm : SpacecraftAggregator<SpaceWinner, SpaceWinnerPart>
    {
        private readonly SpaceWinner _parent;

        public SpaceWinnerWorm(SpaceWinner parent) : base(null)
        {
            this._parent = parent;
        }

        protected override void SpacecraftDestroyed(SpaceWinnerPart s)
        {
            // The boss is told about the loss before the base aggregator handles the destruction.
            this._parent.PartDestroyed(this, s);
            base.SpacecraftDestroyed(s);
        }
    }
}
