/*
 * Options for a boss health display on the UI canvas: the bosses to track and where to place the
 * display.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Models.Spacecraft;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class BossHealthViewConfigOptions : UiGameObjectConfigurationOptions
    {
        public IEnumerable<Spacecraft> Bosses { get; set; }
        public Vector3 Position { get; set; }
    }
}
