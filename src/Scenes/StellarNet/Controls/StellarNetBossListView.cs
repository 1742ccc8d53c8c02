/*
 * List view for BossInfo items that adds nothing to its generic base.
 */
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.Scenes.StellarNet.Models;

namespace Assets.Scripts.Scenes.StellarNet.Controls
{
    public class StellarNetBossListView : ListView<BossInfo>
    {
        public StellarNetBossListView()
        { }
    }
}
