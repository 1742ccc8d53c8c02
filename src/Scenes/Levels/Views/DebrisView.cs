/*
 * An empty ViewBase subclass that gives debris objects their own view type.
 */
using UnityEngine;
using Assets.Scripts.IOToolkit.Views;

namespace Assets.Scripts.Scenes.Levels.Views
{
    public class DebrisView : ViewBase
    {
    }
}
