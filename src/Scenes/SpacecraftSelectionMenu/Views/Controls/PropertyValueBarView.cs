/*
 * Draws one property as a label, an animated number and a horizontal bar scaled to the property's
 * range. An optional preview segment is placed right after the value bar. UpdateValue sets the
 * bar's target width, and UpdatePreview sets the preview's target width and colour. Update then
 * eases the actual widths toward those targets by 8% of the remaining gap per frame, starting only
 * after UpdateValue has been called once.
 */
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.IOToolkit.Resources;
using Assets.Scripts.Scenes.Components.Ui;
using System.Linq;
using Assets.Scripts.System.Controllers;

namespace Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components
{
    using global::System;
    using UnityEngine;

    public class PropertyValueBarView : ViewBase
    {
        public GameObject PropName, PropValue, BarValue, PreviewValue, PreviewBg;
        /// <summary>
        /// Full-scale bar width, read from the bar on the first UpdateValue; 0 means it has not
        /// been read yet.
        /// </summary>
        private float _barMaxSize;
        private RectTransform _barRect, _previewBarRect, _previewBgBarRect;
        private float _currentBarWidth;
        private float _previewBarWidth;
        private float _value;
        /// <summary>
        /// Right end of the value bar. The preview starts there and is never wider than it.
        /// </summary>
        private float _valueBoxSize;
        private bool _initialized;
        private Color _previewDefaultColor, _previewOverflowColor;
        private PropertyMetadataValue _propertyData;
        private UnityEngine.UI.Image _previewImage;

        private RectTransform BarTransform => _barRect ?? (_barRect = BarValue.GetComponent<RectTransform>());
        private RectTransform PreviewBarTransform => _previewBarRect ?? (_previewBarRect = PreviewValue.GetComponent<RectTransform>());
        private RectTransform PreviewBgBarTransform => _previewBgBarRect ?? (_previewBgBarRect = PreviewBg.GetComponent<RectTransform>());

        public PropertyMetadataValue PropertyData
        {
            get { return _propertyData; }
            set
            {
                _propertyData = value;
                if (value != null)
                {
                    name = _propertyData.Name;
                }
            }
        }

        protected override void Start()
        {
            base.Start();
            gameObject.transform.localScale = new Vector3(1, 1, 1);
            if (PreviewValue != null)
            {
                _previewImage = PreviewValue.GetComponent<UnityEngine.UI.Image>();
                _previewDefaultColor = _previewImage.color;
                _previewOverflowColor = new Color(Color.red.r, Color.red.g, Color.red.b, 0.7f);
            }
        }

        public void UpdateValue(float value)
        {
            _initialized = true;
            // Update does nothing before the first UpdateValue, so the bar still has its designed
            // width when that width is taken as full scale. If that width is 0, it is read again
            // on every call.
            if (_barMaxSize == 0)
            {
                _barMaxSize = BarTransform.sizeDelta.x;
            }
            UpdateLanguageSpecificComponents();
            _value = value;
            PropValue.GetComponent<NumberAnimator>().Value = value;
            _currentBarWidth = _valueBoxSize = GetRelativeBarWidth(value);
        }

        private float GetRelativeBarWidth(float value)
        {
            // Width is value / (Max - Min) * full width, without subtracting Min. With Min 0, Max
            // 200, full width 300 and value 50, relValue is 25 and the width is 75. When Max
            // equals Min, the float division gives infinity or NaN instead of throwing.
            var absoluteRange = PropertyData.Max - PropertyData.Min;
            var relValue = value * 100 / absoluteRange;

            return (relValue * _barMaxSize) / 100;
        }

        public void UpdatePreview(float value)
        {
            var barWidth = GetRelativeBarWidth(value);
            // Needs PreviewValue, since _previewImage is only fetched in Start when it is set. A
            // preview wider than the value bar turns red at 0.7 alpha and is capped. With the
            // value bar at 75, a preview of 90 draws 75 in red, while a preview of 60 draws 60 in
            // the default colour.
            _previewImage.color = barWidth > _valueBoxSize ? _previewOverflowColor : _previewDefaultColor;
            _previewBarWidth = Mathf.Min(barWidth, _valueBoxSize);
        }

        private void SetAnchor(RectTransform transform, Vector2 pos)
        {
            transform.anchorMin = transform.anchorMax = transform.pivot = pos;
        }

        protected override void UpdateLanguageSpecificComponents()
        {
            if (PropertyData != null && PropName != null)
            {
                PropName.GetComponent<UnityEngine.UI.Text>().text = ResourceManager.GetString(PropertyData.Name.ToLower());
            }
        }

        private void Update()
        {
            if (!_initialized)
            {
                return;
            }

            var fillSpeed = 0.08f;
            GrowPropBar(fillSpeed);
            if (PreviewBg != null)
            {
                GrowPreviewBar(fillSpeed);
            }
        }

        private void GrowPreviewBar(float fillSpeed)
        {
            // A zero target collapses both preview rects at once by subtracting their own widths,
            // instead of easing them down.
            if (_previewBarWidth == 0)
            {
                var previewBg = PreviewBgBarTransform.sizeDelta;
                if (previewBg.x != 0)
                {
                    PreviewBarTransform.sizeDelta -= new Vector2(PreviewBarTransform.sizeDelta.x, 0f);
                    PreviewBgBarTransform.sizeDelta -= new Vector2(PreviewBgBarTransform.sizeDelta.x, 0f);
                }

                return;
            }
            PreviewBarTransform.localPosition = new Vector2(_valueBoxSize, 0f);
            PreviewBgBarTransform.localPosition = new Vector2(_valueBoxSize, 0f);
            float sizeDelta = PreviewBarTransform.sizeDelta.x;
            if (sizeDelta == _previewBarWidth)
            {
                return;
            }

            // Both preview rects grow by the same step, measured from the preview bar's width, so
            // they change together.
            var vector2 = new Vector2((_previewBarWidth - sizeDelta) * fillSpeed, 0f);
            PreviewBarTransform.sizeDelta += vector2;
            PreviewBgBarTransform.sizeDelta += vector2;
        }

        private void GrowPropBar(float fillSpeed)
        {
            float sizeDelta = BarTransform.sizeDelta.x;
            if (sizeDelta == _currentBarWidth)
            {
                return;
            }
            // Closes 8% of the gap each frame: from 0 toward 75, the width becomes 6, then 11.52,
            // then about 16.6.
            BarTransform.sizeDelta += new Vector2((_currentBarWidth - sizeDelta) * fillSpeed, 0f);
        }
    }
}
