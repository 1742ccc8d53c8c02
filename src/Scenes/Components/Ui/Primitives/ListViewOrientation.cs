/*
 * Layout axis for list views, either vertical or horizontal.
 */
namespace Assets.Scripts.Scenes.Components.Ui.Primitives
{
    public enum ListViewOrientation
    {
        Vertical, // default
        Horizontal
    }
}
