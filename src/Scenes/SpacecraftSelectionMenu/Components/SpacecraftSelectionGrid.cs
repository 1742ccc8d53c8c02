/*
 * Builds the weapon-fitting part of the spacecraft selection menu. It has three parts: a diagram
 * that draws connector lines from the selected hull slot to a fixed central point, a menu item
 * that switches between the craft's weapon-slot list and the available-weapon list, and the entry
 * used for each weapon in a list. All three share the injected SelectionViewModel. Choosing a slot
 * sets SelectedSlot, which redraws the diagram. Pressing OK on a slot opens the weapon list, where
 * OK installs the highlighted weapon and returns to the slots. Only the visible list receives
 * vertical-axis key bindings, and on every frame both lists ease toward either their home position
 * or an off-screen position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Views;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Services;
using Assets.Scripts.System.ViewModels;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components
{
    /// <summary>
    /// Diagram that redraws its connector lines each time SelectionViewModel.SelectedSlot changes;
    /// it keeps one persistent central line, and every other child is rebuilt per slot.
    /// </summary>
    public class SpacecraftSelectionWithSlotsTemplate: SpacecraftSelectionDataTemplate
    {
        /// <summary>
        /// Length of the central line, the fixed target that every slot connector points at.
        /// </summary>
        const float PointerLineSize = 40;

        /// <summary>
        /// The only child that DrawSlot keeps when it clears the diagram.
        /// </summary>
        private GameObject _central;

        const float LineHeight = 2;

        /// <summary>
        /// Local position of the central line inside this object's RectTransform.
        /// </summary>
        private readonly Vector2 _centralPoint = new Vector2(0, 100);
        
        [Inject]
        public SelectionViewModel SelectionViewModel { get; set; }
        
        /// <summary>
        /// The central line must exist before the binding can fire, because DrawSlot measures
        /// distances from it.
        /// </summary>
        public override void DoStart()
        {
            base.DoStart();
            InitiateCentral();
            Binder.Bind(SelectionViewModel, "SelectedSlot", 
                (SelectionViewModel vm) =>
            {
                // A null selection leaves the last drawing in place instead of clearing it.
                if (vm.SelectedSlot == null)
                {
                    return;
                }
                    
                DrawSlot(vm.SelectedSlot.Slot, _central);
            }, false);
        }

        void InitiateCentral()
        {
            _central = CreateLine(PointerLineSize);
            _central.transform.localPosition = _centralPoint;
        }

        /// <summary>
        /// Clears every child except the central line, then draws two segments: one from the slot
        /// up to the container's top edge, and one from there angled toward the central line.
        /// </summary>
        void DrawSlot(Slot slot, GameObject central)
        {
            // Destroy takes effect at the end of the frame, so the old children are still present
            // while the new ones are being created.
            foreach (Transform child in gameObject.transform)
            {
                if (child.gameObject != central) // Excluding central
                {
                    Destroy(child.gameObject);
                }
            }
            var rectTransform = gameObject.GetComponent<RectTransform>();
            // Slot grid units are 72 px. For example, slot (1,-2) sits at (72,-144); in a
            // container 400 high the first segment is 200 + 144 = 344 long, so its top end lands
            // at y = 200, the top edge.
            var position = new Vector2(slot.X * 72, slot.Y * 72);
            
            // Línea del asiento al centro
            var lineWidth = rectTransform.sizeDelta.y / 2 + position.y * -1;
            var go = CreateLine(lineWidth);
            go.transform.localPosition = position;
            CreateBall(go.transform.localPosition);
            
            // Línea del target al asiento
            var localPositionLine = go.transform.localPosition + new Vector3(0,lineWidth);
            // This point is always at y = sizeDelta.y / 2, whatever the slot is. The second
            // segment spans from there to the central line and is then turned to face it.
            var distance = Vector2.Distance(localPositionLine, central.transform.localPosition);
            var go2 = CreateLine(distance);
            go2.transform.localPosition = localPositionLine;
            
            // Rotación de la línea
            go2.transform.LookAtTarget(central.transform.position, TransformHelpers.FacingDirection.Down);
        }
        
        /// <summary>
        /// The slot marker prefab is placed at the start of the first segment, shifted 1 px left.
        /// </summary>
        void CreateBall(Vector3 localPosition)
        {
            var go = Instantiate((GameObject) Resources.Load("Ui/Components/SlotTemplate"));
            go.AddUiToParent(this.gameObject);
            go.transform.localPosition = localPosition - new Vector3(1, 0);
        }
        
        void DrawSlot2(Slot slot, GameObject central)
        {
            foreach (Transform child in gameObject.transform)
            {
                if (child.gameObject != central) // Excluding central
                {
                    Destroy(child.gameObject);
                }
            }
            
            // Anclaje del slot
            var go = Instantiate((GameObject) Resources.Load("Ui/Components/SlotTemplate"));
            go.AddUiToParent(this.gameObject);
            var rectTransform = go.GetComponent<RectTransform>();
            rectTransform.localPosition = new Vector2(slot.X * 72, slot.Y * 72);
            rectTransform.rotation = new Quaternion(0, 0, 270, 0);
            
            // Línea horizontal del asiento
            go = new GameObject();
            go.AddUiToParent(this.gameObject);
            go.AddComponent<Image>();
            var rtLine = go.GetComponent<RectTransform>();
            var width = gameObject.GetComponent<RectTransform>().sizeDelta.y / 2 + rectTransform.localPosition.y * -1;
            width += 10;
            rtLine.sizeDelta = new Vector2(width, 2);
            rtLine.localPosition = (Vector2) rectTransform.localPosition + new Vector2(0,width / 2);
            rtLine.rotation = new Quaternion(0, 0, 270, 0);
            
            // Anclaje de entrada perpendicular
            var go2 = Instantiate((GameObject) Resources.Load("Ui/Components/SlotTemplate"));
            go2.AddUiToParent(this.gameObject);
            var localPosition = rtLine.localPosition + new Vector3(0,width / 2);
            go2.transform.localPosition = localPosition;
            
            // Línea vertical
            var distance = Vector2.Distance(go2.transform.localPosition, central.transform.localPosition);
            go = new GameObject();
            go.AddUiToParent(this.gameObject);
            go.AddComponent<Image>();
            rtLine = go.GetComponent<RectTransform>();
            rtLine.pivot = new Vector2(1,1);
            rtLine.sizeDelta = new Vector2(distance, 2);
            rtLine.localPosition = go2.transform.localPosition;
            rtLine.rotation = new Quaternion(0, 0, 270, 0);
            rtLine.LookAtTarget(central.transform.position, TransformHelpers.FacingDirection.Down);
        }

        /// <summary>
        /// Creates a thin Image of the given length. The (1,1) pivot and fixed rotation make its
        /// position the line's anchored end and turn the width into the drawn direction.
        /// </summary>
        GameObject CreateLine(float width)
        {
            var go = new GameObject();
            go.AddUiToParent(this.gameObject);
            go.AddComponent<Image>();
            var rtLine = go.GetComponent<RectTransform>();
            rtLine.sizeDelta = new Vector2(width, LineHeight);
            rtLine.pivot = new Vector2(1,1);
            rtLine.rotation = new Quaternion(0, 0, 270, 0);
            return go;
        }
    }

    /// <summary>
    /// Menu item that swaps between the weapon-slot list and the available-weapon list. It routes
    /// OK and Back, shows the selected weapon's property bars, and animates the hidden list off
    /// screen.
    /// </summary>
    public class WeaponSelectionControllerListViewItem: MenuDataTemplate
    {
        public GameObject WeaponTemplateReference;
        public GameObject PropertiesContainer;
        public GameObject WeightTextGameObject;
        public GameObject TypeTextGameObject;
        public GameObject NameTextGameObject;
        public GameObject SlotListContainer;
        /// <summary>
        /// When true, OK moves to the next menu instead of switching or installing.
        /// </summary>
        public bool AdvanceToNextMenu;
        
        [Inject]
        public WeaponController WeaponController { get; set; }
        
        [Inject]
        public IInputManager InputManager { get; set; }

        [Inject]
        public IAudioService AudioService { get; set; }
        
        [Inject]
        public MetadataController MetadataController { get; set; }
        
        [Inject]
        public SelectionViewModel SelectionViewModel { get; set; }

        private WeaponListView _weaponsList;
        private WeaponSlotListView _weaponSlotsList;
        private List<PropertyValueBarView> _propertyValueBarViews = new List<PropertyValueBarView>();
        private PropertyMetadata _weaponMetadata;
        private bool _fromSpacecraftMenu;
        /// <summary>
        /// True while the slot list is the active list. The menu starts on the slot list.
        /// </summary>
        private bool _showingSlots = true;

        /// <summary>
        /// Creates one property bar per weapon property found across all available weapons, so the
        /// set of bars is fixed for the lifetime of the menu.
        /// </summary>
        public override void DoStart()
        {
            _weaponMetadata = new PropertyMetadata();
            MetadataController.CalculateWeapons(_weaponMetadata, SelectionViewModel.AvailableWeapons);
            foreach (var prop in _weaponMetadata.Properties)
            {
                var go = (GameObject) Instantiate(Resources.Load("Ui/Components/PropertyValueDisplay"));
                go.AddUiToParent(PropertiesContainer);
                var component = go.GetComponent<PropertyValueBarView>();
                _propertyValueBarViews.Add(component);
                component.PropertyData = prop;
            }

            CreateSlotList();
            CreateWeaponList();
            
            // A change of spacecraft always returns the menu to the slot list.
            Binder.Bind(SelectionViewModel, "Spacecraft", (SelectionViewModel vm) =>
            {
                UpdateVisibleList(true);
            }, true);
        }

        void CreateSlotList()
        {
            Binder.Bind(SelectionViewModel.WeaponSlots, String.Empty, (ObservableList<WeaponSlot> ws) =>
            {
                if (ws.Count <= 0)
                {
                    return;
                }
                
                // Whenever the slot list is non-empty and has no null, a null entry is appended.
                // That null is rendered as a button instead of a weapon slot.
                if (!ws.Any(w => w == null)) // Hay que asegurar que el último elemento siempre sea un slot vacío.
                {
                    ws.Add(null); 
                }
            }, true);
            
            var transform = WeaponTemplateReference.GetComponent<RectTransform>();
            _weaponSlotsList = SlotListContainer.AddComponent<WeaponSlotListView>();
            _weaponSlotsList.Items = SelectionViewModel.WeaponSlots;
            _weaponSlotsList.ElementSize = transform.sizeDelta;
            _weaponSlotsList.FirstElementPosition = transform.position;
            // Null entries get a ButtonWeaponSelectionTemplate that points back to this item; real
            // slots get the weapon component with a WeaponSlotDataTemplate.
            _weaponSlotsList.ItemCreator = (s) =>
            {
                if (s == null) // Slot de pago
                {
                    var go2 = (GameObject) Instantiate(Resources.Load("Ui/Components/ButtonBase"));
                    go2.AddComponent<ButtonWeaponSelectionTemplate>().MenuItem = this;
                    return go2;
                }
                var go = (GameObject) Instantiate(Resources.Load("Ui/Components/WeaponSelectionComponent"));
                go.AddComponent<WeaponSlotDataTemplate>();
                return go;
            };
            // Null selections and reselection of the current slot are ignored, so the sound and
            // property refresh only happen on a real change.
            _weaponSlotsList.SelectionChanged += (s, a) =>
            {
                if (a.SelectedItem == null)
                {
                    return;
                }

                if (SelectionViewModel.SelectedSlot == a.SelectedItem)
                {
                    return;
                }
                
                AudioService.PlayUiSound(UiSound.Selected);
                // Setting SelectedSlot also redraws the slot diagram through its binding.
                SelectionViewModel.SelectedSlot = a.SelectedItem;
                
                if (a.SelectedItem.Weapon != null)
                {
                    SetWeaponProps(a.SelectedItem.Weapon);
                 
                }
                else
                {
                    ClearWeaponProps();
                }
            };
            _weaponSlotsList.Panel = new StackPanel {Orientation = ListViewOrientation.Vertical};
            _weaponSlotsList.ElementRef = WeaponTemplateReference;
        }

        void CreateWeaponList()
        {
            var transform = WeaponTemplateReference.GetComponent<RectTransform>();
            // The weapon list is attached to the template's parent, and the template is hidden so
            // that it only serves as a size and position reference.
            _weaponsList = WeaponTemplateReference.transform.parent.gameObject.AddComponent<WeaponListView>();
            WeaponTemplateReference.SetActive(false);
            _weaponsList.Items = SelectionViewModel.AvailableWeapons;
            _weaponsList.ElementSize = transform.sizeDelta;
            _weaponsList.FirstElementPosition = transform.position;
            _weaponsList.ItemCreator = (w) =>
            {
                var go = (GameObject) Instantiate(Resources.Load("Ui/Components/WeaponSelectionComponent"));
                return go;
            };
            _weaponsList.Panel = new StackPanel { Orientation = ListViewOrientation.Vertical };
            _weaponsList.ElementRef = WeaponTemplateReference;
            _weaponsList.SelectionChanged += (s, a) =>
            {
                AudioService.EnableUiSounds();
                // While slots are shown, moving the hidden weapon list's selection must not
                // overwrite the displayed properties.
                if (_showingSlots)
                {
                    return;
                }
                
                SetWeaponProps(a.SelectedItem);
            };
        }

        private void ClearWeaponProps()
        {
            // A single space blanks the text field.
            NameTextGameObject.GetComponent<TextAnimator>().Text = " ";
            WeightTextGameObject.GetComponent<WeaponWeightView>().SetWeaponWeight(WeaponWeight.None);
            TypeTextGameObject.GetComponent<TextAnimator>().Text = " ";
            foreach (var propCollectionObject in _propertyValueBarViews)
            {
                propCollectionObject.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// The selected weapon is stored before the empty-slot check, so the view model always
        /// records the latest pick.
        /// </summary>
        private void SetWeaponProps(Weapon weapon)
        {
            AudioService.PlayUiSound(UiSound.Selected);
            SelectionViewModel.SelectedWeapon = weapon;
            if (weapon == SelectionViewModel.EmptySlot  || weapon == null)
            {
                ClearWeaponProps();
                return;
            }

            UpdateLanguageSpecificComponents(); 

            NameTextGameObject.GetComponent<TextAnimator>().Text = weapon.Name;
            WeightTextGameObject.GetComponent<WeaponWeightView>().SetWeaponWeight(weapon.Weight);
            SetSubType(weapon);
            
            // Bars and metadata properties are matched by name. Each bar rebinds to its current
            // PropertyData, and bars with no match are hidden further down.
            var sharedProps = _propertyValueBarViews.Join(
                _weaponMetadata.Properties, 
                p => p.PropertyData.Name, 
                p => p.Name,
                (v, p) => new {View = v, Prop = p}).ToList();

            foreach (var item in sharedProps)
            {
                var view = item.View;
                var prop = item.Prop;
                view.PropertyData = prop;
                var value = prop.Extractor(weapon);
                // A bar is shown only for a positive extracted value.
                if (value > 0)
                {
                    view.UpdateValue(value);
                    view.gameObject.SetActive(true);
                }
                else
                {
                    view.gameObject.SetActive(false);
                }
                
                // Speed overrides the value rule: it is visible only for homing weapons, and in
                // that case it is shown even when its value was not positive.
                if (item.Prop.Name == "Speed")
                {
                    view.gameObject.SetActive(weapon.SubType == WeaponSubType.Homing);
                }
            }

            var notSharedProps = _propertyValueBarViews.Except(sharedProps.Select(p => p.View));
            foreach (var propCollectionObject in notSharedProps)
            {
                propCollectionObject.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Entering the item gives key bindings to whichever list is currently visible.
        /// </summary>
        protected override void Selected()
        {
            base.Selected();
            UpdateVisibleListControls();
            SelectionViewModel.EnsureSpacecraft();
        }
        
        /// <summary>
        /// Leaving the item removes bindings from both lists, so neither keeps reacting to input.
        /// </summary>
        protected override void Deselected()
        {
            base.Deselected();
            _weaponSlotsList.ClearKeyBindings();
            _weaponsList.ClearKeyBindings();
        }
        
        protected override void UpdateLanguageSpecificComponents()
        {
            base.UpdateLanguageSpecificComponents();
            // The empty-slot placeholder is renamed on each language change.
            SelectionViewModel.EmptySlot.Name = Assets.Scripts.System.Resources.PropertyNamesResources.EmptySlot;
            if (_weaponsList == null || _weaponsList.SelectedItem == null)
            {
                return;
            }
            
            var weapon = _weaponsList.SelectedItem;
            SetSubType(weapon);
        }

        private void SetSubType(Weapon weapon)
        {
            // A zero SubType falls back to Type. The lower-cased enum name is the resource key.
            var subType = weapon.SubType != 0 ? weapon.SubType.ToString() : weapon.Type.ToString();
            TypeTextGameObject.GetComponent<TextAnimator>().Text = Assets.Scripts.IOToolkit.Resources.ResourceManager.GetString(subType.ToLower());
        }
        
        /// <summary>
        /// On every frame, the lists are animated whether or not input arrives. OK is the only
        /// input acted on here.
        /// </summary>
        private void Update()
        {
            if (!IsStarted)
            {
                return;
            }
            // This path covers not selected, no input manager and OK not pressed; all three only
            // animate.
            if (!IsSelected || InputManager == null || !InputManager.Ok)
            {
                Animate();
                return;
            }
            
            if (AdvanceToNextMenu)
            {
                Parent.GoToNext();
            }
            else if (_showingSlots)
            {
                UpdateVisibleList(false);
                AudioService.PlayUiSound(UiSound.Ok);
            }
            else if (SelectionViewModel.InstallWeapon(_weaponsList.SelectedItem))
            {
                // Installing succeeded, so the menu returns to the slot list. On failure the menu
                // stays on the weapon list and plays the error sound.
                UpdateVisibleList(true);
                AudioService.PlayUiSound(UiSound.Ok);
            }
            else
            {
                AudioService.PlayUiSound(UiSound.Error);
            }
            
            Animate();
        }
        
        /// <summary>
        /// Back in the weapon list returns to the slots and is marked handled. Back in the slot
        /// list is left unhandled.
        /// </summary>
        protected override void OnBackPressedAndSelected(BackPressedEventArgs args)
        {
            base.OnBackPressedAndSelected(args);
            if (_showingSlots)
            {
                return;
            }
            UpdateVisibleList(true);
            AudioService.PlayUiSound(UiSound.Ok);
            args.Handled = true;
        }

        /// <summary>
        /// Both targets start at the template's home position. The hidden list is pushed away by
        /// its full height plus one screen height: for example, 5 weapons of height 60 on a
        /// 1080-pixel screen move it 1380 down. Slots go up, weapons go down.
        /// </summary>
        void Animate()
        {
            var target = WeaponTemplateReference.transform.localPosition;
            var noWeaponTarget = WeaponTemplateReference.transform.localPosition;
            var elementSize = _weaponSlotsList.ElementSize.y;
            if (_showingSlots)
            {
                target -= new Vector3(0, elementSize * _weaponsList.Items.Count + Screen.height);
            }
            else
            {
                noWeaponTarget += new Vector3(0, elementSize * _weaponSlotsList.Items.Count + Screen.height);
            }

            AnimateList(target, _weaponsList);
            AnimateList(noWeaponTarget, _weaponSlotsList);
        }

        /// <summary>
        /// Moves the list 8% of the remaining distance per call, so it eases in. At 1000 px away,
        /// the first step is 80 and the next is 73.6. The pace depends on frame rate because this
        /// is called from Update.
        /// </summary>
        void AnimateList<T>(Vector3 target, ListView<T> list)
        {
            var position = list.transform.localPosition;
            var skipLimit = 0.001;
            var localPosition = WeaponTemplateReference.transform.localPosition;
            // mustSkip means the list has arrived within 0.001 of its target. goesHome means the
            // target is the template's home position.
            var mustSkip = Math.Abs(position.y - target.y) < skipLimit;
            var goesHome = Math.Abs(target.y - localPosition.y) < skipLimit;
        
            // A list that has reached an off-screen target is deactivated.
            if (mustSkip && !goesHome)
            {
                list.SetActive(false);
            }

            // A list headed home is reactivated on every call, before it arrives.
            if (goesHome)
            {
                list.SetActive(true);
            }

            var targetAnimationVector = target - position;
            list.transform.localPosition += new Vector3(targetAnimationVector.x * 0.08f, targetAnimationVector.y * 0.08f);
        }

        /// <summary>
        /// Sets which list is active and moves the key bindings to it. The move itself happens
        /// gradually in Animate.
        /// </summary>
        public void UpdateVisibleList(bool showingSlots)
        {
            _showingSlots = showingSlots;
            UpdateVisibleListControls();
        }

        /// <summary>
        /// IsSelectedWeaponFromSlot is set on every switch. Weapon entries bind to it and recheck
        /// their RAM fit.
        /// </summary>
        public void UpdateVisibleListControls()
        {
            if (_showingSlots)
            {
                SelectionViewModel.IsSelectedWeaponFromSlot = true;
                _weaponSlotsList.SetKeyBindings(InputManager.VerticalAxis);
                _weaponsList.ClearKeyBindings();
            }
            else
            {
                SelectionViewModel.IsSelectedWeaponFromSlot = false;
                _weaponsList.SetKeyBindings(InputManager.VerticalAxis);
                _weaponSlotsList.ClearKeyBindings();
            }
        }
    }

    /// <summary>
    /// One weapon entry in a list. It shows name, type icon and weight colour, greys itself out
    /// when the weapon's RAM exceeds the slot's free RAM, and scales down when not selected.
    /// </summary>
    public class WeaponSelectionDataTemplate : ListViewItem<Weapon>
    {
        public GameObject Name;
        public GameObject WeightIcon;
        public GameObject InactiveBackground;
        public GameObject Background;
        /// <summary>
        /// Defaults to true in the constructor. Setting it false keeps the inactive background
        /// hidden.
        /// </summary>
        public bool CheckRam { get; set; }
        public float speed = 0.1f;

        public WeaponSelectionDataTemplate()
        {
            CheckRam = true;
        }
        
        [Inject]
        public SelectionViewModel SelectionViewModel { get; set; }

        protected override void Start()
        {
            base.Start();
            if (CheckRam)
            {
                Binder.Bind(SelectionViewModel, "IsSelectedWeaponFromSlot", (SelectionViewModel s) =>
                {
                    if (Item == null)
                    {
                        return;
                    }
                    // The entry is greyed out when its RAM is larger than what the selected slot
                    // has free. For example, 3 free and Ram 4 shows the background.
                    InactiveBackground.SetActive(s.GetSlotAvailableRam() < Item.Ram);
                }, true);
            }
            else
            {
                InactiveBackground.SetActive(false);
            }
        }
        
        public override void DoStart()
        {
            Name.GetComponent<UnityEngine.UI.Text>().text = Item.Name;
            var image = WeightIcon.GetComponent<UnityEngine.UI.Image>();
            // The icon sprite path is built from the Type and SubType names joined together.
            image.sprite = Resources.Load<Sprite>("Sprites/UI/Selection/" + Item.Type + Item.SubType);
            var alpha = image.color.a;
            image.color = GetComponent<WeightPaletteView>().GetColor(Item.Weight);
            // The palette colour replaces RGB but keeps the icon's original alpha.
            image.color = new Color(image.color.r, image.color.g, image.color.b, alpha);
        }
        
        /// <summary>
        /// Eases the scale toward 1 when selected and 0.9 otherwise, by a fraction of `speed` per
        /// physics step. With speed 0.1, going from 1 to unselected gives 0.99.
        /// </summary>
        void FixedUpdate()
        {
            Vector3 vectorScale = new Vector3(1, 1, 1);
            if (IsSelected)
            {
                vectorScale = new Vector3(1, 1, 1);
            }
            else
            {
                vectorScale = new Vector3(0.9f, 0.9f, 0.9f);   
            }
            
            // Exact equality is checked first, so a scale that is still easing keeps updating
            // until it matches.
            if (vectorScale == this.gameObject.transform.localScale)
            {
                return;
            }
            
            var targetScaleVector = vectorScale - this.gameObject.transform.localScale;
            this.gameObject.transform.localScale += new Vector3(targetScaleVector.x * speed, targetScaleVector.y * speed, targetScaleVector.z * speed);
        }
    }
}
