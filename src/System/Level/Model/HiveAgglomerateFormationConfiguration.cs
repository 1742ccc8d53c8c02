/*
 * Formation settings made of a list of single-part entries, each naming a HiveBodyTypes value and
 * a Vector2 offset; the list is a public field that starts empty.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.System.Level.Model
{
    public class HiveAgglomerateFormationConfiguration: FormationConfiguration
    {
        public List<HiveAgglomerateSingleConfiguration> SingleTurretsConfiguration = new List<HiveAgglomerateSingleConfiguration>();
    }

    public class HiveAgglomerateSingleConfiguration
    {
        public HiveBodyTypes Name { get; set; }

        public Vector2 Offset { get; set; }
    }
}
