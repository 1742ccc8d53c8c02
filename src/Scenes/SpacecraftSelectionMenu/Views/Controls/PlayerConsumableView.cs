/*
 * Shows one consumable. SetConsumable writes its name and description to the text animators and
 * loads its icon from the consumables sprite folder using the consumable's Id.
 */
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.System.Features.Consumables;
using Assets.Scripts.System.Resources;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components
{
    public class PlayerConsumableView : ViewBase
    {
        public Image Icon;
        public TextAnimator Title;
        public TextAnimator Description;

        public void SetConsumable(IConsumable consumable)
        {
            Title.Text = consumable.GetName();
            Description.Text = consumable.GetDescription();
            Icon.LoadSprite("Sprites/UI/Consumables/", consumable.Id);
        }
    }
}
