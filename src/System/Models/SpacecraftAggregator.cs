/*
 * Keeps a parent spacecraft's health equal to the summed health of its part spacecraft. Add
 * subscribes to each part's PropertyChanged and resets the parent's MaxHealth, InitialHealth and
 * Health to the new total. Each later Health change on a part recomputes the parent's Health, and
 * a part at zero health or below is unsubscribed and passed to SpacecraftDestroyed. Add, Remove
 * and Clear hide the List members rather than override them, so subscriptions are managed only
 * when these are called through this type.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Assets.Scripts.System.Models.Spacecraft;
using JetBrains.Annotations;
using UnityEngine;

namespace Assets.Scripts.System.Models
{
    public class SpacecraftAggregator<TParent, TPart>: List<TPart>
        where TParent : Spacecraft.Spacecraft
        where TPart : Spacecraft.Spacecraft
    {
        public SpacecraftAggregator(TParent parent)
        {
            Parent = parent;
        }

        public TParent Parent { get; set; }

        public void Add(TPart part)
        {
            part.PropertyChanged += part_PropertyChanged;
            base.Add(part);
            if (Parent != null)
            {
                var initialHealth = CalculateHealth();
                // MaxHealth is assigned first, so the Health setter clamps to the new total.
                Parent.MaxHealth = initialHealth;
                Parent.InitialHealth = initialHealth;
                Parent.Health = initialHealth;
            }
        }

        /// <summary>
        /// Take parts at 30 and 20, which give the parent 50. When the 20 part drops to -5 it is
        /// removed, and the parent becomes 30, because negative health counts as 0 and the removed
        /// part no longer counts at all.
        /// </summary>
        private void part_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Spacecraft.Spacecraft.HealthPropertyName)
            {
                var part = sender as TPart;

                if (part.Health <= 0)
                {
                    ClearInpc(part);
                    SpacecraftDestroyed(part);
                }

                if (Parent != null)
                {
                    Parent.Health = CalculateHealth();
                }
            }
        }

        private float CalculateHealth()
        {
            return this.Sum(s => Mathf.Max(0, s.Health));
        }

        public void Remove(TPart part)
        {
            ClearInpc(part);
            base.Remove(part);
        }

        public new void Clear()
        {
            foreach (var part in this)
            {
                ClearInpc(part);
            }
            
            base.Clear();
        }

        /// <summary>
        /// Derived classes can override this to react to a destroyed part; the base version only
        /// removes it, and the second unsubscribe inside Remove changes nothing.
        /// </summary>
        protected virtual void SpacecraftDestroyed([NotNull] TPart s)
        {
            Remove(s);
        }

        private void ClearInpc(TPart part)
        {
            part.PropertyChanged -= part_PropertyChanged;
        }
    }
}
