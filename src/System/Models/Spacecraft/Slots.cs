using System.Collections.Generic;
using Assets.Scripts.Unity.Helpers;
using JetBrains.Annotations;
using UnityEngine;

namespace Assets.Scripts.System.Models.Spacecraft
{
    /// <summary>
    /// Ordered list of mount points; the index order is what Arsenal.CreateSimple pairs with
    /// loadout entries.
    /// </summary>
    public class Slots : List<Slot>
    {
        public Slots(int capacity) : base(capacity) {}

        public Slots([NotNull] IEnumerable<Slot> collection) : base(collection) {}

        public Slots() {}
        
        /// <summary>
        /// Spreads the slots evenly along an arc. With quantity 1 the single slot sits at the middle
        /// of the arc (factor 0.5); with 3 slots the factors are 0, 0.5 and 1.
        /// </summary>
        public Slots(Arch arch, int quantity)
        {
            Quaternion startQuaternion = QuaternionHelpers.AngleAxis2D(arch.AnglesInterval.Start);
            Quaternion endQuaternion = QuaternionHelpers.AngleAxis2D(arch.AnglesInterval.End);
            for (int i = 0; i < quantity; i++)
            {
                // Lerp takes the shorter rotation between the two end angles, so an arc wider than
                // 180 degrees is drawn the other way round.
                Quaternion rotation = Quaternion.Lerp(startQuaternion, endQuaternion, quantity > 1 ? i / ((float)quantity - 1) : 0.5f);
                // Rotates the up vector by the interpolated angle and scales it by the radius, so
                // each slot faces outward from the arc centre.
                Vector2 position = (Vector2) (rotation * Vector3.up * arch.Radius) + arch.Center;

                var slot = new Slot { X = position.x, Y = position.y, Rotation = rotation.eulerAngles.z};
                Add(slot);
            }
        }
        
        /// <summary>
        /// Appends in order without checking for duplicates.
        /// </summary>
        public void Concatenate(Slots otherSlots)
        {
            foreach (var slot in otherSlots)
            {
                Add(slot);
            }
        }
    }
}
