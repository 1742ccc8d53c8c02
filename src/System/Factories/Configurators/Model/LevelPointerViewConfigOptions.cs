/*
 * UI options carrying the graph point whose position both places and names the level pointer.
 */
using Assets.Scripts.Scenes.Components.Ui.Model.Graphs;
using Assets.Scripts.System.Models.Levels;

namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class LevelPointerViewConfigOptions : UiGameObjectConfigurationOptions
    {
        public GraphPoint<LevelDetails> GraphPoint { get; set; }
    }
}
