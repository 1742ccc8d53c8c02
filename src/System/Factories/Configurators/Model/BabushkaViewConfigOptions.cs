/*
 * Options for a Babushka boss view: the base spacecraft, the boss model and the player's
 * spacecraft view.
 */
using Assets.Scripts.Scenes.Levels.Models.Bosses.Babushkas;
using Assets.Scripts.Scenes.Levels.Views;

namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class BabushkaViewConfigOptions : SpacecraftViewConfigOptions
    {
        public Babushka Babushka { get; set; }
        public SpacecraftView PlayerView { get; set; }
    }
}
