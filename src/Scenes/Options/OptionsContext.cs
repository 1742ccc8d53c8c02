using Assets.Scripts.IOToolkit.Exceptions;
using Assets.Scripts.IOToolkit.Resources;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.System;
using Assets.Scripts.System.Services.SceneNavigation;

namespace Assets.Scripts.Scenes.Options
{
    public class OptionsContext : UiContextBase
    {
        /// <summary>
        /// The false argument is passed on to UiContextBase unchanged.
        /// </summary>
        public OptionsContext() : base(false)
        {
        }
    }
}
