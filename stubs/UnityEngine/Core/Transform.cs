// Stand-in for the UnityEngine API: Transform, position, rotation, scale and hierarchy.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform _parent;
		internal readonly List<Transform> _children = new List<Transform>();
		internal Vector3 _localPosition = Vector3.zero;
		internal Quaternion _localRotation = Quaternion.identity;
		internal Vector3 _localScale = Vector3.one;

		internal Transform()
		{
		}

		public Vector3 localPosition
		{
			get { return _localPosition; }
			set { _localPosition = value; }
		}

		public Vector3 localScale
		{
			get { return _localScale; }
			set { _localScale = value; }
		}

		internal Quaternion localRotation
		{
			get { return _localRotation; }
			set { _localRotation = Quaternion.Normalize(value); }
		}

		internal Vector3 lossyScale
		{
			get
			{
				return _parent is null ? _localScale : Vector3.Scale(_parent.lossyScale, _localScale);
			}
		}

		public Vector3 position
		{
			get
			{
				if (_parent is null)
					return _localPosition;
				return _parent.TransformPoint(_localPosition);
			}
			set
			{
				_localPosition = _parent is null ? value : _parent.InverseTransformPoint(value);
			}
		}

		public Quaternion rotation
		{
			get
			{
				return _parent is null ? _localRotation : _parent.rotation * _localRotation;
			}
			set
			{
				Quaternion q = Quaternion.Normalize(value);
				_localRotation = _parent is null ? q : Quaternion.Normalize(Quaternion.Inverse(_parent.rotation) * q);
			}
		}

		public Vector3 up
		{
			get { return rotation * Vector3.up; }
		}

		public Vector3 right
		{
			get { return rotation * Vector3.right; }
		}

		internal Vector3 TransformPoint(Vector3 position)
		{
			return this.position + rotation * Vector3.Scale(lossyScale, position);
		}

		public Vector3 InverseTransformPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(rotation) * (position - this.position);
			Vector3 s = lossyScale;
			return new Vector3(Divide(local.x, s.x), Divide(local.y, s.y), Divide(local.z, s.z));
		}

		internal static float Divide(float value, float scale)
		{
			return scale == 0f ? 0f : value / scale;
		}

		public Transform parent
		{
			get { return _parent; }
			set { SetParent(value, true); }
		}

		public void SetParent(Transform parent)
		{
			SetParent(parent, true);
		}

		public void SetParent(Transform parent, bool worldPositionStays)
		{
			Hierarchy.SetParent(this, parent, worldPositionStays);
		}

		public int childCount
		{
			get { return _children.Count; }
		}

		public Transform GetChild(int index)
		{
			if (index < 0 || index >= _children.Count)
				throw new System.ArgumentOutOfRangeException("index", "Transform child out of bounds");
			return _children[index];
		}

		public Transform Find(string n)
		{
			Transform current = this;
			foreach (string part in n.Split('/'))
			{
				Transform next = null;
				foreach (Transform child in current._children)
				{
					if (child.name == part)
					{
						next = child;
						break;
					}
				}
				if (next is null)
					return null;
				current = next;
			}
			return current;
		}

		public void SetSiblingIndex(int index)
		{
			Hierarchy.SetSiblingIndex(this, index);
		}

		public int GetSiblingIndex()
		{
			return Hierarchy.GetSiblingIndex(this);
		}

		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < _children.Count; i++)
				yield return _children[i];
		}

		internal virtual void CopyTransformFrom(Transform original)
		{
			_localPosition = original._localPosition;
			_localRotation = original._localRotation;
			_localScale = original._localScale;
		}
	}
}
