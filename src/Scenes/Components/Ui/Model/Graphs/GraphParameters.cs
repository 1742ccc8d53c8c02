/*
 * Holds the settings that Graph and GraphPoint read during generation. These cover the angle
 * window in degrees and the distance range for each child, how many children and attempts each
 * point gets, how many rings to build, whether points may touch lines, and the level step per
 * ring.
 */
namespace Assets.Scripts.Scenes.Components.Ui.Model.Graphs
{
    public class GraphParameters
    {
        public int Arc { get; set; }

        public float MinDistanceBetweenPoints { get; set; }

        public float MaxDistanceBetweenPoints { get; set; }

        public GraphGenerationDirection Direction { get; set; }

        public int NrOfPointsInEachLevel { get; set; }

        public int PointCreationRetryCount { get; set; }

        public int NrOfLevels { get; set; }

        public bool PointsCanTouchLines { get; set; }

        public int LevelIncrement { get; set; }
    }
}
