/*
 * Shared options state; HideDataOption tells OptionsListController to omit the game data page
 * once.
 */
using Assets.Scripts.IOToolkit.ComponentModel;

namespace Assets.Scripts.Scenes.Options.ViewModels
{
    public class OptionsViewModel : ObservableObject
    {
        public bool HideDataOption { get; set; }

        public OptionsViewModel()
        {
        }
    }
}
