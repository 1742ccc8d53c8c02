/*
 * Declares a vertical scroll component for IPerk lists, which the pause perk list attaches to its
 * list view.
 */
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.System.Features.Perks;

namespace Assets.Scripts.Scenes.PauseMenu.Views.Controls
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::UnityEngine;

    public class PausePerkListViewScroll : ListViewVerticalScroll<IPerk>
    {
    }
}
