/*
 * Vertical scroll for AchievementInfo lists that adds nothing to its generic base.
 */
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.Scenes.StellarNet.Models;

namespace Assets.Scripts.Scenes.StellarNet.Controls
{
    public class StellarNetAchievementScroll : ListViewVerticalScroll<AchievementInfo>
    {
        public StellarNetAchievementScroll()
        { }
    }
}
