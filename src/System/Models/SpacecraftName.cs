/*
 * Names of the ten spacecraft, from Mole at zero to Stag at nine.
 */
namespace Assets.Scripts.System.Models
{
    public enum SpacecraftName
    {
        Mole, Lotus, Corvette, Erebus, Kilgore, Lily, Dove, Eagle, StarFury, Stag
    }
}
