/*
 * Shows one weapon slot as a list entry by handing the slot's weapon to a
 * WeaponSelectionDataTemplate on the same object, and restarts that template whenever the slot's
 * Weapon property changes. Selection state is passed on to the inner template.
 */
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Resources;

namespace Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components
{
    public class WeaponSlotDataTemplate : ListViewItem<WeaponSlot>
    {
        private WeaponSelectionDataTemplate _weaponDataTemplate;

        /// <summary>
        /// Placeholder weapon used when a slot is empty. It is static, so one instance is shared by
        /// every slot entry.
        /// </summary>
        private static readonly Weapon None = new Weapon {Name = PropertyNamesResources.EmptySlot, Weight = WeaponWeight.None};

        public override void DoStart()
        {
            _weaponDataTemplate = GetComponent<WeaponSelectionDataTemplate>();

            // The inner template is started once with the placeholder and CheckRam off, so it is
            // ready before the binding assigns the real weapon.
            _weaponDataTemplate.CheckRam = false;
            _weaponDataTemplate.Item = None;
            _weaponDataTemplate.DoStart();

            // With init:true the binding also asks for the callback on setup. A null weapon falls
            // back to the None placeholder.
            Binder.Bind(Item, "Weapon", obj =>
            {
                _weaponDataTemplate.Item = obj.Weapon ?? None;
                _weaponDataTemplate.DoStart();
            }, init:true);
        }

        protected override void Selected()
        {
            base.Selected();
            // The null check covers selection calls that arrive before DoStart has fetched the
            // inner template.
            if (_weaponDataTemplate != null) _weaponDataTemplate.IsSelected = true;
        }

        protected override void Deselected()
        {
            base.Deselected();
            
            if (_weaponDataTemplate != null) _weaponDataTemplate.IsSelected = false;
        }
    }
}
