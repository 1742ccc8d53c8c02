// Stand-in for the UnityEngine API: Selectable with its ColorBlock and Navigation, Button and
// ScrollRect. There is no automatic navigation between selectables and no colour tinting.
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public struct ColorBlock
	{
		public Color normalColor { get; set; }

		public Color highlightedColor { get; set; }

		public Color pressedColor { get; set; }

		public Color disabledColor { get; set; }

		public float colorMultiplier { get; set; }

		public float fadeDuration { get; set; }

		internal static ColorBlock Default
		{
			get
			{
				return new ColorBlock
				{
					normalColor = new Color32(255, 255, 255, 255),
					highlightedColor = new Color32(245, 245, 245, 255),
					pressedColor = new Color32(200, 200, 200, 255),
					disabledColor = new Color32(200, 200, 200, 128),
					colorMultiplier = 1f,
					fadeDuration = 0.1f
				};
			}
		}
	}

	public struct Navigation
	{
		public enum Mode
		{
			None = 0,
			Horizontal = 1,
			Vertical = 2,
			Automatic = 3,
			Explicit = 4
		}

		public Mode mode { get; set; }

		internal static Navigation Default
		{
			get { return new Navigation { mode = Mode.Automatic }; }
		}
	}

	public class Selectable : UIBehaviour
	{
		protected Selectable()
		{
			colors = ColorBlock.Default;
			navigation = Navigation.Default;
		}

		public ColorBlock colors { get; set; }

		public Navigation navigation { get; set; }
	}

	public class Button : Selectable, ISubmitHandler
	{
		public class ButtonClickedEvent : UnityEvent
		{
		}

		public Button()
		{
			onClick = new ButtonClickedEvent();
		}

		public ButtonClickedEvent onClick { get; set; }

		/// <summary>Invokes onClick while the button is enabled and its object active.</summary>
		public virtual void OnSubmit(BaseEventData eventData)
		{
			if (!enabled || gameObject == null || !gameObject.activeInHierarchy)
				return;
			onClick.Invoke();
		}
	}

	public class ScrollRect : UIBehaviour
	{
	}
}
