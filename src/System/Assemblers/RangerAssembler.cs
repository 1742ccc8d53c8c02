/*
 * Initialises the given starting spacecraft's data as Eagle and returns that same object, with no
 * weapons added.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Assemblers
{
    public class RangerAssembler : IStartingSpacecraftAssembler
    {
        public Spacecraft Assemble(StartingClass spacecraft)
        {
            spacecraft.InitializeSpacecraftData("Eagle");
            return spacecraft;
        }
    }
}
