/*
 * UI options carrying the graph line between two level points, which the line view draws.
 */
using Assets.Scripts.Scenes.Components.Ui.Model.Graphs;
using Assets.Scripts.System.Models.Levels;

namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class GraphLineViewConfigOptions : UiGameObjectConfigurationOptions
    {
        public GraphLine<LevelDetails> GraphLine { get; set; }
    }
}
