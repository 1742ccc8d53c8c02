/*
 * The SpaceWinner boss, built from worms that hold parts. It raises an event when a part is
 * destroyed. ConfigureHealth registers every part of every worm with a SpacecraftAggregator tied
 * to this boss. It must be called after Worms is filled, because parts added later are not
 * registered.
 */
namespace Assets.Scripts.System.Models.Bosses
{
    using global::System;
    using global::System.Collections.Generic;

    public class SpaceWinner : Spacecraft.Spacecraft
    {
        private SpacecraftAggregator<SpaceWinner, SpaceWinnerPart> _healthControl;

        public SpaceWinner()
        {
            this.Worms = new List<SpaceWinnerWorm>();
        }

        public SpaceWinnerConfig WinnerConfig { get; set; }

        public event Action<SpaceWinnerWorm, SpaceWinnerPart> OnPartDestroyed;

        public List<SpaceWinnerWorm> Worms { get; set; }

        public void PartDestroyed(SpaceWinnerWorm spaceWinnerWorm, SpaceWinnerPart spaceWinnerPart)
        {
            this.TriggerPartDestroyed(spaceWinnerWorm, spaceWinnerPart);
        }

        protected virtual void TriggerPartDestroyed(SpaceWinnerWorm arg1, SpaceWinnerPart arg2)
        {
            // The delegate is copied to a local before the null check, so a handler removed
            // between the check and the call cannot cause a null invocation.
            var handler = this.OnPartDestroyed;
            if (handler != null) handler(arg1, arg2);
        }

        public void ConfigureHealth()
        {
            // A new aggregator replaces any earlier one, so calling this again re-registers the
            // current parts from scratch.
            this._healthControl = new SpacecraftAggregator<SpaceWinner, SpaceWinnerPart>(this);
            foreach (var winnerWorm in this.Worms)
            {
                foreach (var part in winnerWorm)
                {
                    this._healthControl.Add(part);
                }
            }
        }
    }
}
