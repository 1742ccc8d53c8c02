/*
 * List view for AchievementInfo items that adds nothing to its generic base.
 */
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.Scenes.StellarNet.Models;

namespace Assets.Scripts.Scenes.StellarNet.Controls
{
    public class StellarNetAchievementListView : ListView<AchievementInfo>
    {
        public StellarNetAchievementListView()
        { }
    }
}
