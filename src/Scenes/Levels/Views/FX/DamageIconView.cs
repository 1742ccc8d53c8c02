/*
 * An empty ViewBase subclass that gives the damage icon its own view type.
 */
using UnityEngine;
using Assets.Scripts.IOToolkit.Views;

namespace Assets.Scripts.Scenes.Levels.Views.FX
{
    public class DamageIconView : ViewBase
    {
    }

}
