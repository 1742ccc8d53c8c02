/*
 * Gives the generic list view a concrete IFeature type so that it can be added as a component.
 */
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.System.Features;
using UnityEngine;

namespace Assets.Scripts.Scenes.Components.LevelEnd.Views
{
    public class PerkListView : ListView<IFeature>
    {
    }
}
