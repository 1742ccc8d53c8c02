// Stand-in for the UnityEngine API: Renderer, SpriteRenderer, MeshRenderer and TrailRenderer, data
// holders that draw nothing.
namespace UnityEngine
{
	public class Renderer : Component
	{
		private Material _material;

		public Renderer()
		{
			enabled = true;
			sortingLayerName = "Default";
		}

		public bool enabled { get; set; }

		/// <summary>The renderer's own material, created on the first read.</summary>
		public Material material
		{
			get
			{
				if (_material is null)
					_material = new Material();
				return _material;
			}
			set { _material = value; }
		}

		public string sortingLayerName { get; set; }

		public int sortingOrder { get; set; }

		public Bounds bounds
		{
			get { return WorldBounds(); }
		}

		internal virtual Bounds WorldBounds()
		{
			var t = transform;
			return new Bounds(t is null ? Vector3.zero : t.position, Vector3.zero);
		}

		internal override void EngineCopyFrom(Component original, System.Func<Object, Object> remap)
		{
			// Each renderer keeps its own material, so the clone gets a copy rather than the original's.
			Cloner.CopyEngineFields(original, this, remap);
			var other = (Renderer)original;
			_material = other._material is null ? null : other._material.Copy();
		}
	}

	public class SpriteRenderer : Renderer
	{
		public SpriteRenderer()
		{
			color = Color.white;
		}

		public Sprite sprite { get; set; }

		public Color color { get; set; }

		public bool flipX { get; set; }

		public bool flipY { get; set; }

		/// <summary>The sprite's bounds, placed and scaled by the transform (rotation left out).</summary>
		internal override Bounds WorldBounds()
		{
			var t = transform;
			var local = sprite is null ? new Bounds(Vector3.zero, Vector3.zero) : sprite.bounds;
			if (t is null)
				return local;
			var scale = t.lossyScale;
			var center = t.TransformPoint(local.center);
			var size = local.size;
			return new Bounds(center, new Vector3(Mathf.Abs(size.x * scale.x), Mathf.Abs(size.y * scale.y), Mathf.Abs(size.z * scale.z)));
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class TrailRenderer : Renderer
	{
		public float time { get; set; }
	}
}
