// Stand-in for the UnityEngine API: Rect and Bounds.
using System.Globalization;

namespace UnityEngine
{
	public struct Rect
	{
		private float _x;
		private float _y;
		private float _width;
		private float _height;

		/// <summary>
		/// This is internal and no property can be set in this stub, unlike Unity, where the Rect
		/// constructor is public and its properties are settable.
		/// </summary>
		internal Rect(float x, float y, float width, float height)
		{
			_x = x;
			_y = y;
			_width = width;
			_height = height;
		}

		public static Rect MinMaxRect(float xmin, float ymin, float xmax, float ymax)
		{
			return new Rect(xmin, ymin, xmax - xmin, ymax - ymin);
		}

		internal Vector2 size { get { return new Vector2(_width, _height); } }

		public float xMin { get { return _x; } }
		public float xMax { get { return _x + _width; } }
		public float yMin { get { return _y; } }
		public float yMax { get { return _y + _height; } }
		public float width { get { return _width; } }
		public float height { get { return _height; } }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", _x, _y, _width, _height);
		}
	}

	public struct Bounds
	{
		private Vector3 _center;
		private Vector3 _extents;

		/// <summary>
		/// This is internal in this stub, unlike Unity, where the Bounds constructor is public.
		/// </summary>
		internal Bounds(Vector3 center, Vector3 size)
		{
			_center = center;
			_extents = size * 0.5f;
		}

		public Vector3 center { get { return _center; } }
		public Vector3 size { get { return _extents * 2f; } }
		public Vector3 extents { get { return _extents; } }
	}
}
