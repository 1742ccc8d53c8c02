/*
 * Keeps a two-way map between spacecraft views and spacecraft models. The dictionary itself maps
 * view to model, Views maps model back to view, and Add, Remove and Clear update both.
 */
using System.Collections.Generic;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.Scenes.Levels.Models
{
    public class SpacecraftMapper : Dictionary<SpacecraftView, Spacecraft>
    {
        public SpacecraftMapper()
        {
            Views = new Dictionary<Spacecraft, SpacecraftView>();
        }

        public Dictionary<Spacecraft, SpacecraftView> Views { get; private set; }

        public SpacecraftView Player { get; set; }

        /// <summary>
        /// These methods hide the Dictionary ones rather than override them. Calls made through a
        /// Dictionary reference leave Views out of step.
        /// </summary>
        public void Add(SpacecraftView v, Spacecraft s)
        {
            // A duplicate view throws here, before Views is touched.
            base.Add(v,s);
            Views.Add(s,v);
        }

        public void Remove(SpacecraftView v)
        {
            // An unknown view throws at this lookup, before anything is removed.
            var s = this[v];
            base.Remove(v);
            Views.Remove(s);
        }

        public void Remove(Spacecraft s)
        {
            var v = Views[s];
            base.Remove(v);
            Views.Remove(s);
        }

        public void Clear()
        {
            Views.Clear();
            base.Clear();
        }
    }
}
