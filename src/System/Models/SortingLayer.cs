/*
 * Sorting layer names, listed from Default and Background through to Foreground.
 */
namespace Assets.Scripts.System.Models
{
    public enum SortingLayer
    {
        Default, Background, BackgroundSpacecraft, Projectiles, Spacecrafts, Effects, Explosion, Foreground
    }
}
