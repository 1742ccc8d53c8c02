/*
 * List view for SpacecraftInfo items that adds nothing to its generic base.
 */
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.Scenes.StellarNet.Models;

namespace Assets.Scripts.Scenes.StellarNet.Controls
{
    public class StellarNetSpacecraftListView : ListView<SpacecraftInfo>
    {
        public StellarNetSpacecraftListView()
        { }
    }
}
