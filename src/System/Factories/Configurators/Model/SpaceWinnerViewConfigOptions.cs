/*
 * Enemy options carrying an old part view, a new part model and the whole winner view.
 */
using Assets.Scripts.Scenes.Levels.Views.Bosses;
using Assets.Scripts.System.Models.Bosses;

namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class SpaceWinnerViewConfigOptions : EnemySpacecraftViewConfigOptions
    {
        public SpaceWinnerPartView OldView { get; set; }
        public SpaceWinnerPart NewPart { get; set; }
        public SpaceWinnerView WinnerView { get; set; }
    }
}
