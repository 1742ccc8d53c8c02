/*
 * Builds a Spacecraft model from a chosen StartingClass in a single Assemble call.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Assemblers
{
    public interface IStartingSpacecraftAssembler
    {
        Spacecraft Assemble(StartingClass spacecraft);
    }
}
