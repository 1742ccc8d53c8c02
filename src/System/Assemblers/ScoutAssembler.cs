/*
 * Initialises the given starting spacecraft's data as Pigeon, fits the Hober Mallow Cannon and
 * then Mine S, and returns that same object.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Assemblers
{
    public class ScoutAssembler : IStartingSpacecraftAssembler
    {
        public Spacecraft Assemble(StartingClass spacecraft)
        {
            spacecraft.InitializeSpacecraftData("Pigeon");
            spacecraft.InitializeWeapon("Hober Mallow Cannon");
            spacecraft.InitializeWeapon("Mine S");
            return spacecraft;
        }
    }
}
