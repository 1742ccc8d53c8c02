/*
 * A UiContextBase whose constructor always passes false to its base constructor.
 */
using Assets.Scripts.IOToolkit.Views;

namespace Assets.Scripts.Scenes
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::UnityEngine;

    public class ReusableUiContext : UiContextBase
    {
        public ReusableUiContext() 
            :base(false)
        { }
    }
}
