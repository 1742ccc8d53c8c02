/*
 * Base class for list elements. ListView assigns Item, Parent and ListIndex, calls DoStart and
 * sets IsSelected, whose setter calls Selected or Deselected on every assignment. A back press
 * reaches OnBackPressedAndSelected only on the element that is currently selected.
 */
using Assets.Scripts.IOToolkit.Views;
using UnityEngine;

namespace Assets.Scripts.Scenes.Components.Ui.Primitives
{
    public abstract class ListViewItem<T> : UiViewBase
    {
        public abstract void DoStart();

        protected ListViewItem() : base(true)
        {
            // Items start enabled; ListView will not move the selection onto an item whose
            // IsEnabled is false.
            IsEnabled = true;
        }

        private bool _isSelected;

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                _isSelected = value;
                if (_isSelected)
                {
                    Selected();
                }
                else
                {
                    Deselected();
                }
            }
        }

        public T Item { get; set; }

        public ListView<T> Parent { get; set; }

        public int ListIndex { get; set; }

        public bool IsEnabled { get; set; }

        public bool IsStarted { get; set; }

        protected virtual void Selected()
        {
        }

        protected virtual void Deselected()
        {
        }

        protected override void OnBackPressed(BackPressedEventArgs args)
        {
            base.OnBackPressed(args);

            if (IsSelected)
            {
                OnBackPressedAndSelected(args);
            }
        }

        protected virtual void OnBackPressedAndSelected(BackPressedEventArgs args)
        {
        }
    }
}
