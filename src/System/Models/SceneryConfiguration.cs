/*
 * Holds two lists of scenery types, one forbidden and one acceptable; the class creates neither
 * list, so both stay null until assigned.
 */
using System.Collections.Generic;
using Assets.Scripts.Scenes.Levels.Views;

namespace Assets.Scripts.System.Models
{
    public class SceneryConfiguration
    {
        public List<SceneryType> ForbiddenSceneries { get; set; }
        public List<SceneryType> AcceptableSceneries { get; set; }
    }
}
