/*
 * Compass directions whose values are angles in degrees, counterclockwise from East at 0; for
 * example, N is 90 and Se is 315.
 */
namespace Assets.Scripts.Scenes.Components.Ui.Model.Graphs
{
    public enum GraphGenerationDirection
    {
        N = 90,
        S = 270,
        E = 0,
        W = 180,
        Ne = 45,
        Nw = 135,
        Sw = 225,
        Se = 315,
    }
}
