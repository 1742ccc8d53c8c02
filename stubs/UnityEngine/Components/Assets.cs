// Stand-in for the UnityEngine API: the assets Sprite, Material and Mesh, data holders only.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Sprite : Object
	{
		internal Bounds _bounds;

		internal Sprite()
		{
		}

		internal Sprite(string name, Vector2 size)
		{
			this.name = name;
			_bounds = new Bounds(Vector3.zero, size);
		}

		public Bounds bounds
		{
			get { return _bounds; }
		}
	}

	public class Material : Object
	{
		private const string ColorName = "_Color";

		private readonly Dictionary<string, float> _floats = new Dictionary<string, float>();
		private readonly Dictionary<string, Color> _colors = new Dictionary<string, Color>();
		private readonly Dictionary<string, Vector4> _vectors = new Dictionary<string, Vector4>();

		internal Material()
		{
			_colors[ColorName] = Color.white;
		}

		public Color color
		{
			get { return GetColor(ColorName); }
			set { SetColor(ColorName, value); }
		}

		public void SetFloat(string name, float value)
		{
			_floats[name] = value;
		}

		public void SetColor(string name, Color value)
		{
			_colors[name] = value;
		}

		public Color GetColor(string name)
		{
			Color value;
			return _colors.TryGetValue(name, out value) ? value : new Color(0f, 0f, 0f, 0f);
		}

		public void SetVector(string name, Vector4 value)
		{
			_vectors[name] = value;
		}

		internal Material Copy()
		{
			var copy = new Material();
			copy.name = name;
			foreach (var pair in _floats)
				copy._floats[pair.Key] = pair.Value;
			foreach (var pair in _colors)
				copy._colors[pair.Key] = pair.Value;
			foreach (var pair in _vectors)
				copy._vectors[pair.Key] = pair.Value;
			return copy;
		}
	}

	public sealed class Mesh : Object
	{
		public Mesh()
		{
			vertices = new Vector3[0];
			uv = new Vector2[0];
			triangles = new int[0];
		}

		public Vector3[] vertices { get; set; }

		public Vector2[] uv { get; set; }

		/// <summary>
		/// Set without checks; Unity rejects indices beyond the vertex count.
		/// </summary>
		public int[] triangles { get; set; }

		/// <summary>Nothing is lit, so there are no normals to compute.</summary>
		public void RecalculateNormals()
		{
		}
	}
}
