// Stand-in for the UnityEngine API: RectTransform (stored values, no layout engine).
namespace UnityEngine
{
	public sealed class RectTransform : Transform
	{
		internal Vector2 _sizeDelta = new Vector2(100f, 100f);
		internal Vector2 _pivot = new Vector2(0.5f, 0.5f);
		internal Vector2 _anchorMin = new Vector2(0.5f, 0.5f);
		internal Vector2 _anchorMax = new Vector2(0.5f, 0.5f);

		internal RectTransform()
		{
		}

		public Vector2 sizeDelta
		{
			get { return _sizeDelta; }
			set { _sizeDelta = value; }
		}

		/// <summary>
		/// Stored in localPosition here; Unity measures it from the anchor reference point, so the
		/// two match only when that point is the parent's pivot.
		/// </summary>
		public Vector2 anchoredPosition
		{
			get { return new Vector2(_localPosition.x, _localPosition.y); }
			set { _localPosition = new Vector3(value.x, value.y, _localPosition.z); }
		}

		public Vector2 pivot
		{
			get { return _pivot; }
			set { _pivot = value; }
		}

		public Vector2 anchorMin
		{
			get { return _anchorMin; }
			set { _anchorMin = value; }
		}

		public Vector2 anchorMax
		{
			get { return _anchorMax; }
			set { _anchorMax = value; }
		}

		public Rect rect
		{
			get
			{
				Vector2 parentSize = _parent is RectTransform p ? p.rect.size : Vector2.zero;
				float w = _sizeDelta.x + (_anchorMax.x - _anchorMin.x) * parentSize.x;
				float h = _sizeDelta.y + (_anchorMax.y - _anchorMin.y) * parentSize.y;
				return new Rect(-_pivot.x * w, -_pivot.y * h, w, h);
			}
		}

		internal override void CopyTransformFrom(Transform original)
		{
			base.CopyTransformFrom(original);
			if (original is RectTransform r)
			{
				_sizeDelta = r._sizeDelta;
				_pivot = r._pivot;
				_anchorMin = r._anchorMin;
				_anchorMax = r._anchorMax;
			}
		}
	}
}
