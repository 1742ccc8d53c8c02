/*
 * Spacecraft options plus the player's spacecraft view; several enemy option types derive from
 * this one.
 */
using Assets.Scripts.Scenes.Levels.Views;

namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class EnemySpacecraftViewConfigOptions : SpacecraftViewConfigOptions
    {
        public SpacecraftView PlayerView { get; set; }
    }
}
