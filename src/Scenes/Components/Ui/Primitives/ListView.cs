/*
 * A generic list view that builds one GameObject per item through ItemCreator, places each one
 * with a ListViewPanel and tracks a selected index. Items, ItemCreator, Panel, ElementRef and
 * ElementSize must be set before Start, which builds the elements; the static ListView helpers set
 * most of these. When Items raises PropertyChanged, all elements are rebuilt. While key bindings
 * are active, each Update steps the selection by at most one from the held axis, never onto a
 * disabled item, and eases every element toward its slot relative to the selection. Selection
 * changes are reported through SelectionChanged.
 */
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.Unity.Helpers;
using Assets.Scripts.Unity.Services;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.Scenes.Components.Ui.Primitives
{
    /// <summary>
    /// Event data for SelectionChanged: the selected item, its index and the GameObject of its
    /// element.
    /// </summary>
    public class SelectionChangedEventArgs<T>:EventArgs
    {
        public T SelectedItem { get; set; }

        public int Index { get; set; }

        public GameObject Object { get; set; }
    }

    public class ListView<T> : Assets.Scripts.IOToolkit.Views.ViewBase
    {
        public ListView()
        {
            // ItemObjects is kept in the same order as Items, because elements are looked up by
            // index with ElementAt throughout.
            ItemObjects = new List<ListViewItem<T>>();
            // Each fixed step, MoveToPosition multiplies the remaining distance by this value.
            ScrollSpeed = 3;
        }

        public event EventHandler<SelectionChangedEventArgs<T>> SelectionChanged;

        /// <summary>
        /// Called once per item while the elements are built. The returned object must carry a
        /// ListViewItem&lt;T&gt; component, because its fields are set straight after GetComponent.
        /// </summary>
        public Func<T, GameObject> ItemCreator { get; set; }
        public ListViewPanel Panel { get; set; }
        public ICollection<T> Items { get; set; }

        // Created objects
        public ICollection<ListViewItem<T>> ItemObjects { get; set; }
        public Vector2 FirstElementPosition { get; set; }
        public Vector2 ElementSize { get; set; }
        public GameObject ElementRef { get; set; }
        public int SelectedIndex { get; private set; }

        /// <summary>
        /// UpdateIsSelected sets this whenever an element becomes selected, and a collection change
        /// resets it to the first item.
        /// </summary>
        public T SelectedItem { get; set; }

        public float ScrollSpeed { get; set; }

        public bool IsActive { get; private set; }
        public bool CanGoNext
        {
            get { return CanBeShown(SelectedIndex + 1); }
        }

        /// <summary>
        /// ListViewVerticalScroll reads this flag and waits until the elements exist.
        /// </summary>
        public bool IsStarted { get; set; }
        public bool CanGoPrevious
        {
            get { return CanBeShown(SelectedIndex - 1); }
        }

        protected override void Start()
        {
            base.Start();

            // The panel needs the reference element and size before CreateElements asks it for
            // positions.
            Panel.ReferenceElement = ElementRef;
            Panel.ElementSize = ElementSize;

            CreateElements();
            IsActive = true;

            // Only a collection that implements INotifyPropertyChanged triggers automatic
            // rebuilds; OnDestroy removes the subscription.
            if (Items is INotifyPropertyChanged)
            {
                (Items as INotifyPropertyChanged).PropertyChanged += ListView_PropertyChanged;
            }
            IsStarted = true;
        }

        private void CreateElements()
        {
            for (int i = 0; i < Items.Count; ++i)
            {
                var item = Items.ElementAt(i);

                var go = ItemCreator(item);
                // This start position is temporary; after parenting and setup, the position
                // computed by the panel replaces it.
                go.transform.localPosition = gameObject.transform.localPosition;

                var listViewItem = go.GetComponent<ListViewItem<T>>();
                listViewItem.Item = item;
                listViewItem.ListIndex = i;
                listViewItem.Parent = this;

                // Add object root
                go.transform.SetParent(gameObject.transform, false);

                ItemObjects.Add(listViewItem);
                go.AddParent(gameObject);

                // DoStart runs before the selection flag is set, so the item is set up before its
                // Selected or Deselected hook fires.
                listViewItem.DoStart();
                listViewItem.IsStarted = true;

                // Every element gets an explicit IsSelected value, so each unselected element gets
                // one Deselected call.
                UpdateIsSelected(listViewItem, i, SelectedIndex);

                // The first layout uses the absolute index i, whereas MoveItems later uses offsets
                // from the selection.
                Vector2 pos = Panel.GetElementPosition(i, listViewItem.gameObject);
                go.transform.localPosition = pos;
            }

            if (ItemObjects.Count > 0)
            {
                // After a build, index 0 is reported as selected. SelectedItem was already set
                // while the element with the current SelectedIndex was marked.
                TriggerSelected(0);
            }
        }

        /// <summary>
        /// Any property change rebuilds the whole list, whatever the property name.
        /// </summary>
        private void ListView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Remove objects
            foreach (var itm in ItemObjects)
            {
                // Unity's object truth check skips elements that have already been destroyed.
                if (itm)
                {
                    Destroy(itm.gameObject);
                }
            }
            ItemObjects.Clear();

            // Reset selection
            SelectedItem = Items.FirstOrDefault();
            SelectedIndex = 0;

            // Clearing the panel lets a LockedStackPanel lay out every index again.
            Panel.Clear();
            CreateElements();
        }

        /// <summary>
        /// Eases an element toward its panel slot. Each call covers ScrollSpeed * fixedDeltaTime of
        /// the remaining distance: with a gap of 100, speed 3 and fixedDeltaTime 0.02, the element
        /// moves 6 units. Once it is within 1 unit on both axes, it snaps to the target.
        /// </summary>
        private void MoveToPosition(GameObject go, int nextIndex)
        {
            var newPosition = Panel.GetElementPosition(nextIndex, go);
            var pos = (Vector2)go.transform.localPosition;

            if (pos != newPosition)
            {
                var diff = newPosition - pos;

                Vector3 movement;
                if (Mathf.Abs(diff.x) < 1 && Mathf.Abs(diff.y) < 1)
                {
                    movement = diff;
                }
                else
                {
                    movement = new Vector3(diff.x * ScrollSpeed * Time.fixedDeltaTime, diff.y * ScrollSpeed * Time.fixedDeltaTime);
                }
                go.transform.localPosition += movement;
            }
        }

        /// <summary>
        /// The axis controller comes from SetKeyBindings; without it, Update does nothing.
        /// </summary>
        AxisHoldController _axisHoldController;
        bool _keybindingActive;

        public void SetKeyBindings(AxisHoldController axis)
        {
            _axisHoldController = axis;
            _keybindingActive = true;
        }

        public void ClearKeyBindings()
        {
            _axisHoldController = null;
            _keybindingActive = false;
        }

        /// <summary>
        /// Pauses or resumes input handling while keeping the axis controller.
        /// </summary>
        public void SetKeyBindingActive(bool isActive)
        {
            _keybindingActive = isActive;
        }

        private void Update()
        {
            if (!_keybindingActive || _axisHoldController == null || ItemObjects.Count == 0 || !IsActive)
            {
                return;
            }

            var selectedIdx = SelectedIndex;
            var nextIdx = SelectedIndex;

            var direction = 0;
            // Only the sign of the axis value is used: the selection moves one step per Update in
            // that direction.
            var v = _axisHoldController.GetAxis(5f, 5f);
            if (v > 0)
            {
                direction = 1;
            }
            else if (v < 0)
            {
                direction = -1;
            }
            else
            {
                direction = 0;
            }

            nextIdx = selectedIdx + direction;

            // Clamping keeps the index inside Items. Holding forward on the last item clamps back
            // to it, so only the easing step runs.
            if (nextIdx < 0)
            {
                nextIdx = 0;
            }
            if (nextIdx >= Items.Count)
            {
                nextIdx = Items.Count - 1;
            }

            // No change in selection: keep easing the elements toward their current slots.
            if (nextIdx == selectedIdx)
            {
                MoveItems(nextIdx);
            }
            else if (ItemObjects.ElementAt(nextIdx).IsEnabled)
            {
                MoveItems(nextIdx, true);
                TriggerSelected(nextIdx);
            }
            else
            {
                // A disabled target blocks the move, and the selection stays where it was.
                MoveItems(selectedIdx);
            }
        }

        private void TriggerSelected(int nextIdx)
        {
            // SelectedItem must already be set, because UpdateIsSelected in MoveItems assigns it
            // before this call.
            SelectedIndex = nextIdx;
            OnSelectionChanged(SelectedItem, SelectedIndex);
        }

        /// <summary>
        /// Each element's panel index is its offset from the selection (i - nextIdx), so the
        /// selected element sits at the reference position. With 5 items and index 2 selected, item
        /// 0 goes to index -2 and item 4 to index 2. The loop runs over Items.Count but indexes
        /// ItemObjects, so the two counts must match.
        /// </summary>
        private void MoveItems(int nextIdx, bool updateSelected = false)
        {
            for (int i = 0; i < Items.Count; ++i)
            {
                var itm = ItemObjects.ElementAt(i);

                if (updateSelected)
                {
                    UpdateIsSelected(itm, i, nextIdx);
                }

                MoveToPosition(itm.gameObject, i - nextIdx);
            }
        }

        private void UpdateIsSelected(ListViewItem<T> item, int itemIdx, int selectedIdx)
        {
            // Every assignment runs the item's Selected or Deselected hook, even when the value is
            // unchanged.
            item.IsSelected = itemIdx == selectedIdx;

            if (item.IsSelected)
            {
                SelectedItem = item.Item;
            }
        }

        protected virtual void OnSelectionChanged(T item, int idx)
        {
            // Index -1 comes from SetActive(false). It returns here, so deactivating the list
            // raises no event.
            if (idx == -1)
            {
                return;
            }
            
            var handler = SelectionChanged;
            if (handler != null)
            {
                handler(this, new SelectionChangedEventArgs<T>()
                {
                    Index = idx,
                    SelectedItem = item, 
                    Object = ItemObjects.ElementAt(idx).gameObject
                });
            }
        }

        private bool IsWithinItemBounds(int idx)
        {
            return idx >= 0 && idx < ItemObjects.Count;
        }

        private bool CanBeShown(int idx)
        {
            return IsWithinItemBounds(idx) && ItemObjects.ElementAt(idx).IsEnabled;
        }

        /// <summary>
        /// Shows or hides the list's GameObject. On activation the current selection is reported
        /// again. Exceptions thrown by handlers are swallowed, and IsActive changes only after the
        /// handlers have run.
        /// </summary>
        public void SetActive(bool isActive)
        {
            if (isActive == IsActive)
            {
                return;
            }

            gameObject.SetActive(isActive);
            try
            {
                if (isActive)
                {
                    OnSelectionChanged(SelectedItem, SelectedIndex);
                }
                else
                {
                    OnSelectionChanged(default(T), -1);
                }
            }
            catch (Exception)
            {
            }

            IsActive = isActive;
        }

        /// <summary>
        /// Marks the old element as deselected and the new one as selected, without raising
        /// SelectionChanged or moving elements. The index must lie within ItemObjects; GoToNext and
        /// GoToPrevious check this through CanBeShown.
        /// </summary>
        public void SetSelectedIndex(int index)
        {
            UpdateIsSelected(ItemObjects.ElementAt(SelectedIndex), SelectedIndex, index);

            SelectedIndex = index;

            UpdateIsSelected(ItemObjects.ElementAt(SelectedIndex), SelectedIndex, SelectedIndex);
        }

        public void GoToNext()
        {
            if (!CanGoNext)
            {
                return;
            }

            SetSelectedIndex(SelectedIndex + 1);
        }

        public void GoToPrevious()
        {
            if (!CanGoPrevious)
            {
                return;
            }

            SetSelectedIndex(SelectedIndex - 1);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            if (Items is INotifyPropertyChanged)
            {
                (Items as INotifyPropertyChanged).PropertyChanged -= ListView_PropertyChanged;
            }
        }
    }

    public static class ListView
    {
        /// <summary>
        /// Returns a creator that ignores its item and hands out the given objects in order. The
        /// counter is captured, so each returned creator walks the collection once, and calling it
        /// more times than there are objects throws.
        /// </summary>
        public static Func<T, GameObject> CreateFromExisting<T>(ICollection<GameObject> getChildren)
        {
            var idx=0;
            return _ => getChildren.ElementAt(idx++);
        }

        public static void SetReferenceElement<T>(this ListView<T> list, GameObject obj)
        {
            list.ElementRef = obj;
            // The element size is the reference's RectTransform sizeDelta. The reference is hidden
            // so that only the created elements appear.
            list.ElementSize = obj.GetComponent<RectTransform>().sizeDelta;
            obj.SetActive(false);
        }

        public static void AddScroll<T, Q>(this ListView<T> list) where Q : ListViewVerticalScroll<T>
        {
            var scroll = list.gameObject.AddComponent<Q>();
            scroll.enabled = true;
            scroll.ListView = list;
            // The scroll viewport is as tall as the list's own RectTransform.
            scroll.ViewPort = new Vector2(0, list.GetComponent<RectTransform>().sizeDelta.y);
        }

        public static void ReferenceElementAsFactory<T>(this ListView<T> list, GameObject referenceElem)
        {
            list.ItemCreator = _ =>
            {
                // A clone copies the active state of the reference, which SetReferenceElement
                // deactivates, so each clone is switched on.
                var obj = GameObject.Instantiate(referenceElem, Vector3.zero, Quaternion.identity);
                obj.SetActive(true);
                return obj;
            };
        }

        public static void SetInstancesAsItemsAndFactory<T>(this ListView<T> list, ICollection<ListViewItem<T>> items)
        {
            // Items becomes one default(T) placeholder per instance, keeping the counts equal; the
            // creator then returns the existing instances in order.
            list.Items = items.Select(_ => default(T)).ToList();
            var idx = 0;
            list.ItemCreator = _ => items.ElementAt(idx++).gameObject;
        }
    }
}
