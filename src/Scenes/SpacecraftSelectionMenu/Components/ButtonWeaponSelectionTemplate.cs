/*
 * Acts as the Ready button at the end of the weapon-slot list. It is enabled only while the
 * selection view model reports installed weapons. Selecting it tells the owning menu item to
 * advance to the next menu and gives the button EventSystem focus. Deselecting undoes both, and
 * FixedUpdate shrinks the button while it is not selected.
 */
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Views;
using UnityEngine.UI;
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.ViewModels;
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using UnityEngine.EventSystems;

namespace Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components
{
 
    using global::UnityEngine;
    using global::System;
    using global::System.Collections.Generic;

    public class ButtonWeaponSelectionTemplate : ListViewItem<WeaponSlot>
    {
        public WeaponSelectionControllerListViewItem MenuItem;

        protected override void Start()
        {
            GetComponentInChildren<Text>().gameObject.AddComponent<StringResourceTextSetter>().ResourceId = "Ready";
            // Navigation mode None stops Unity's own selectable navigation from moving focus off
            // this button.
            GetComponent<Button>().navigation = new Navigation
            {
                mode = Navigation.Mode.None
            };
        }

        public override void DoStart()
        {
            Binder.Bind<SelectionViewModel>(MenuItem.SelectionViewModel, "HasInstalledWeapons", vm => IsEnabled = vm.HasInstalledWeapons);
        }

        protected override void Selected()
        {
            base.Selected();
            MenuItem.AdvanceToNextMenu = true;
            EventSystem.current.SetSelectedGameObject(gameObject);
        }

        protected override void Deselected()
        {
            base.Deselected();
            MenuItem.AdvanceToNextMenu = false;
            EventSystem.current.SetSelectedGameObject(null);
        }

        private void FixedUpdate()
        {
            // Each physics step closes 10% of the gap to the target scale. Shrinking from 1 toward
            // 0.9 gives 0.99, then 0.981, and so on. Unity's approximate Vector3 equality ends the
            // easing once the scale is close enough.
            var speed = 0.1f;
            var desiredScale = new Vector3(1f, 1f, 1f);
            if (IsSelected)
            {
                desiredScale = new Vector3(1f, 1f, 1f);
            }
            else
            {
                desiredScale = new Vector3(0.9f, 0.9f, 0.9f);
            }

            if (desiredScale == gameObject.transform.localScale)
            {
                return;
            }

            var toScale = desiredScale - gameObject.transform.localScale;
            gameObject.transform.localScale = (gameObject.transform.localScale + new Vector3(toScale.x * speed, toScale.y * speed, toScale.z * speed));

        }
    }
}
