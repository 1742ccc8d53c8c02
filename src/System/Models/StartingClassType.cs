/*
 * The three starting classes; unlike in SpacecraftType, Arnold here is 0 rather than 5.
 */
namespace Assets.Scripts.System.Models
{
    public enum StartingClassType
    {
        Arnold, DeSade, Gambler
    }
}
