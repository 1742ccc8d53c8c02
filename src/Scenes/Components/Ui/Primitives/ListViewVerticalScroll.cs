/*
 * Scrolls a ListView vertically so the selected element stays inside a viewport. Each Update takes
 * the element's extent as the absolute anchored y plus the element height. It compares that extent
 * with a window that starts at the list's anchored y and is ViewPort.y tall. If the element is
 * outside, the list moves by a tenth of the overshoot.
 */
using System.Linq;

using UnityEngine;

using Assets.Scripts.IOToolkit.Views;

namespace Assets.Scripts.Scenes.Components.Ui.Primitives
{
    public class ListViewVerticalScroll<T> : Assets.Scripts.IOToolkit.Views.ViewBase
    {
        #region Inspector-Set Fields
        public Vector2 ViewPort;
        public ListView<T> ListView;
        #endregion

        RectTransform _listTransform;
        private Vector3 _target;

        private float Min
        {
            get
            {
                return _listTransform.anchoredPosition.y;
            }
        }

        private float Max
        {
            get
            {
                return Min + ViewPort.y;
            }
        }

        protected override void Start()
        {
            base.Start();
            _listTransform = ListView.transform.GetComponent<RectTransform>();
        }

        private void Update()
        {
            // Waits until the list has built its elements and has a selection.
            if (!ListView.IsStarted || ListView.Items.Count==0 || ListView.SelectedIndex == -1)
            {
                return;
            }

            var t = ListView.ItemObjects.ElementAt(ListView.SelectedIndex);
            var anchoredPos = t.GetComponent<RectTransform>().anchoredPosition;
            var bottomY = Mathf.Abs(anchoredPos.y);
            // An element at anchored y -120 with height 40 spans 120 to 160.
            var topY = Mathf.Abs(bottomY + ListView.ElementSize.y);

            if (Min <= bottomY && Max >= topY)
            {
                return;
            }

            if (Min > bottomY)
            {
                // With Min 200 and a bottom of 120, the target is -80, and the list moves 8 units
                // this frame.
                _target = new Vector3(0, -(Min - bottomY));
            }
            else
            {
                _target = new Vector3(0, topY - Max);
            }
            // Moving a tenth of the remaining distance each frame gives a gradual approach whose
            // speed depends on frame rate.
            ListView.transform.localPosition += _target * 0.1f;
        }
    }
}
