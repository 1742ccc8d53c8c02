/*
 * Layout strategies for list items: a panel maps an item index to a local position, offset from a
 * reference element by multiples of the element size. StackPanel stacks items downward or to the
 * right. LockedStackPanel returns an object's current position for any index below the highest one
 * already placed, so those items stay where they are until Clear resets it.
 */
using UnityEngine;

namespace Assets.Scripts.Scenes.Components.Ui.Primitives
{
    public abstract class ListViewPanel
    {
        public GameObject ReferenceElement { get; set; }
        public Vector2 ElementSize { get; set; }

        public abstract Vector2 GetElementPosition(int idx, GameObject o);

        public virtual void Clear()
        {
        }
    }

    public class StackPanel : ListViewPanel
    {
        public ListViewOrientation Orientation { get; set; }

        public override Vector2 GetElementPosition(int idx, GameObject o)
        {
            switch (Orientation)
            {
                case ListViewOrientation.Vertical:
                    // Vertical items go downward: with a height of 50, index 2 sits 100 units
                    // below the reference, and index -1 sits 50 units above it.
                    return ReferenceElement.transform.localPosition - new Vector3(0, ElementSize.y*idx);
                default:
                    // Any orientation other than Vertical lays items out to the right.
                    return ReferenceElement.transform.localPosition + new Vector3(ElementSize.x * idx, 0);
            }
        }
    }

    public class LockedStackPanel : StackPanel
    {
        int _maxIdx = -1;

        public override Vector2 GetElementPosition(int idx, GameObject o)
        {
            // Only indices strictly below the highest one seen keep their position; an equal or
            // higher index is computed again and becomes the new maximum.
            if (_maxIdx > idx)
            {
                return o.transform.localPosition;
            }
            _maxIdx = idx;
            return base.GetElementPosition(idx, o);
        }

        public override void Clear()
        {
            base.Clear();
            // Resetting to -1 makes the next layout pass compute every index from scratch.
            _maxIdx = -1;
        }
    }
}
