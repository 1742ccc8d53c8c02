/*
 * Context for the options scene, passing false to the UI context base constructor.
 */
using Assets.Scripts.IOToolkit.Resources;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.System;

namespace Assets.Scripts.Scenes.Options
{
    public class OptionsContext : UiContextBase
    {
        public OptionsContext() : base(false)
        {
        }
    }
}
