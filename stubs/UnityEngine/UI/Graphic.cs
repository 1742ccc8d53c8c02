// Stand-in for the UnityEngine API: the UI graphics Graphic, MaskableGraphic, Image and Text. Nothing
// is drawn and there is no layout; the values are stored.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public abstract class Graphic : UIBehaviour
	{
		protected Graphic()
		{
			color = Color.white;
		}

		public Color color { get; set; }

		public virtual void SetNativeSize()
		{
		}
	}

	public abstract class MaskableGraphic : Graphic
	{
	}

	public class Image : MaskableGraphic
	{
		public enum Type
		{
			Simple,
			Sliced,
			Tiled,
			Filled
		}

		public Sprite sprite { get; set; }

		public bool preserveAspect { get; set; }

		public Type type { get; set; }

		/// <summary>Sets sizeDelta to the sprite's size; does nothing without a sprite.</summary>
		public override void SetNativeSize()
		{
			var rect = transform as RectTransform;
			if (sprite == null || rect == null)
				return;
			var size = sprite.bounds.size;
			rect.sizeDelta = new Vector2(size.x, size.y);
		}
	}

	public class Text : MaskableGraphic
	{
		public Text()
		{
			text = string.Empty;
		}

		public string text { get; set; }
	}
}
