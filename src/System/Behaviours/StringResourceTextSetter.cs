/*
 * Shows the localised string for ResourceId in the sibling Text. Start caches the Text before its
 * first lookup, so an UpdateResource call made before Start only stores the id, and Start then
 * applies it.
 */
namespace Assets.Scripts.System.Behaviours
{
	using Assets.Scripts.IOToolkit.Resources;
	using Assets.Scripts.IOToolkit.Views;
	using UnityEngine;
	using UnityEngine.UI;

	[RequireComponent(typeof(Text))]
	public class StringResourceTextSetter : ViewBase
	{
		public string ResourceId;

		private Text _textComponent;
		public StringResourceTextSetter()
		{
			UsesLocalisedComponents = true;
		}
	
	
		protected override void Start()
		{
			this._textComponent = this.GetComponent<Text>();
			this.UpdateLanguageSpecificComponents();
			base.Start();
		}

		protected override void UpdateLanguageSpecificComponents()
		{
			base.UpdateLanguageSpecificComponents();
			// A null or empty id leaves the text as it is.
			if (string.IsNullOrEmpty(this.ResourceId)) return;
			var value = ResourceManager.GetString(this.ResourceId);
			if (_textComponent != null)
			{
				this._textComponent.text = value;
			}
		}
		public void UpdateResource(string resId)
		{
			ResourceId = resId;
			if (_textComponent != null)
			{
				UpdateLanguageSpecificComponents();
			}
		}
	}
}
