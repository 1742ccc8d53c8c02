/*
 * Builds the perk choice panel shown at level end. PerksPanelView.Start attaches a PerkListView
 * and fills it with the perks the view model offers. Items are laid out vertically from the hidden
 * template's size and position, and each selection change updates the description text and plays a
 * sound. The confirm button ignores clicks until SubmitOffset seconds after Start, then passes the
 * selected perk to the view model. PerkDataTemplate draws each entry, growing it and raising its
 * background alpha when selected and shrinking it when deselected.
 */
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.System.Features;
using Assets.Scripts.System.Features.Perks;
using Assets.Scripts.System.Resources;
using Assets.Scripts.System.Services;
using Assets.Scripts.System.ViewModels;
using Assets.Scripts.Unity.Helpers;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.Components.LevelEnd.Views.Components
{
    /// <summary>
    /// One perk entry showing the feature's name and, when ShowCount is set, its active count.
    /// </summary>
    public class PerkDataTemplate : ListViewItem<IFeature>
    {
        public GameObject PerkName;
        public GameObject PerkBg;
        public Text PerkCount;
        /// <summary>
        /// When false, DoStart hides the count text.
        /// </summary>
        public bool ShowCount;

        public override void DoStart()
        {
            PerkName.GetComponent<Text>().text = ResourceHelper.GetName(Item);
            PerkCount.text = Item.ActiveCount.ToString();
            PerkCount.gameObject.SetActive(ShowCount);
        }

        /// <summary>
        /// Selected entries return to full scale with background alpha 0.5.
        /// </summary>
        protected override void Selected()
        {
            base.Selected();

            PerkName.transform.localScale = new Vector3(1f, 1f, 1f);
            PerkBg.transform.localScale = new Vector3(1f, 1f, 1f);
            PerkCount.transform.localScale = new Vector3(1f, 1f, 1f);
            ChangeAlpha(0.5f);
        }

        /// <summary>
        /// Deselected entries shrink to 80% scale and fade the background to alpha 0.2.
        /// </summary>
        protected override void Deselected()
        {
            PerkName.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            PerkBg.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            PerkCount.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);

            ChangeAlpha(0.2f);
            base.Deselected();
        }

        /// <summary>
        /// Only the first Image found on PerkBg or its children is changed.
        /// </summary>
        private void ChangeAlpha(float alpha)
        {
            Image img = PerkBg.GetComponentInChildren<Image>();
            img.color = SpriteRendererHelpers.ChangeAlpha(img.color, alpha);
        }
    }
}

namespace Assets.Scripts.Scenes.Components.LevelEnd.Views
{
    public class PerksPanelView : AutoObjectSelectionViewBase
    {
        /// <summary>
        /// Seconds after Start during which confirm clicks are ignored.
        /// </summary>
        public float SubmitOffset = 1.0f;
        [Inject]
        public PerkSelectionViewModel PerkSelectionViewModel { set; get; }

        [Inject]
        public IInputManager InputManager { set; get; }

        [Inject]
        public IAudioService AudioService { set; get; }

        public GameObject Template;
        public GameObject Description;
        public GameObject Button;

        private ListView<IFeature> _perks;
        private float _timeToClick;

        protected override void Start()
        {
            base.Start();

            // Converts the offset to an absolute time, e.g. Start at 12.0 with offset 1.0 gives
            // 13.0.
            _timeToClick = SubmitOffset + Time.time;
            // The button is the only auto-select target and is selected at once, so submit input
            // goes to it.
            ConfigureAutoSelect(new GameObject[] { Button });
            EventSystem.SetSelectedGameObject(Button);
            Button.GetComponent<Button>().onClick.AddListener(() =>
            {
                // Early clicks are dropped silently, without reaching the view model.
                if (Time.time < _timeToClick)
                {
                    return;
                }

                // The cast uses "as", so no selection or a non-IPerk item passes null.
                PerkSelectionViewModel.PerkSelected(_perks.SelectedItem as IPerk);
                AudioService.PlayUiSound(UiSound.Ok);
            });

            _perks = gameObject.AddComponent<PerkListView>();

            // The template serves only as a layout reference and is hidden itself.
            Template.SetActive(false);

            var template = Template.GetComponent<RectTransform>();

            // Perks are widened to IFeature to match the list's element type.
            _perks.Items = PerkSelectionViewModel.GetPerksForSelection().Cast<IFeature>().ToList();
            _perks.ElementSize = template.sizeDelta;
            _perks.FirstElementPosition = template.position;
            // Every entry is a fresh instance of the Ui/Perk resource, and the creator's argument
            // is ignored.
            _perks.ItemCreator = _ =>
            {
                return (GameObject)Instantiate(Resources.Load("Ui/Perk"));
            };
            _perks.Panel = new StackPanel { Orientation = ListViewOrientation.Vertical };
            _perks.ElementRef = Template;

            _perks.SetKeyBindings(InputManager.VerticalAxis);

            _perks.SelectionChanged += (s, a) =>
            {
                // A null selection keeps the previous description and plays no sound.
                if (a.SelectedItem == null)
                {
                    return;
                }

                Description.GetComponent<TextAnimator>().Text = ResourceHelper.GetDescription(a.SelectedItem);
                AudioService.PlayUiSound(UiSound.Selected);
            };

            AudioService.PlaySfxWithoutBackgroundMusic(MiscSound.LevelComplete);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Pairs with PlaySfxWithoutBackgroundMusic in Start, so leaving the panel brings the
            // music back.
            AudioService.ResumeBackgroundMusic();
        }
    }
}
