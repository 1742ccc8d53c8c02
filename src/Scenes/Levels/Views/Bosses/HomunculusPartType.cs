/*
 * Body parts of the Homunculus boss view: several eye sizes, the belly and the head.
 */
namespace Assets.Scripts.Scenes.Levels.Views.Bosses
{
    public enum HomunculusPartType
    {
        BellyEye,
        BigEye,
        MediumEye,
        RegularEye,
        SmallEye,
        Belly,
        Head
    }
}
