/*
 * Abstract base for each options page as an item of the horizontal options list. It gives pages
 * injected input and audio services and a reference to the containing list, which
 * OptionsListController sets.
 */
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.System.Services;
using UnityEngine;


namespace Assets.Scripts.Scenes.Options.Controls
{
    public abstract class OptionsItemView : ListViewItem<object>
    {
        [Inject]
        public IInputManager InputManager { get; set; }
        [Inject]
        public IAudioService AudioService { get; set; }
        public OptionsListView OptionsListView { get; set; }
    }
}
