/*
 * Base for UI options, holding the canvas object that the view is placed under.
 */
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class UiGameObjectConfigurationOptions : GameObjectConfigurationOptions
    {
        public GameObject Canvas { get; set; }
    }
}
