/*
 * Shows the player's current spacecraft when it starts: the name, health and speed bars compared
 * with their initial values, and one weapon panel per loadout entry. All three weapon slots are
 * hidden first and then shown and filled in loadout order, so unused slots stay hidden.
 */
namespace Assets.Scripts.Scenes.Components.Ui
{
    using Assets.Scripts.IOToolkit.Views;
    using Assets.Scripts.System.Controllers;
    using Assets.Scripts.System.Models.Spacecraft;

    using UnityEngine.UI;

    public class PerkAwareSpacecraftStatDisplay : ViewBase
    {
        public PerkAwareStatusBar Health;

        public PerkAwareStatusBar Speed;

        public Text SpacecraftName;

        public PerkAwareWeaponStatDisplay Weapon1;

        public PerkAwareWeaponStatDisplay Weapon2;

        public PerkAwareWeaponStatDisplay Weapon3;

        private PerkAwareWeaponStatDisplay[] _weapons;

        [Inject]
        public PlayerController PlayerController { get; set; }

        [Inject]
        public WeaponController WeaponController { get; set; }

        protected override void Start()
        {
            base.Start();
            this.UpdateStats();
        }

        private void UpdateStats()
        {
            this._weapons = new[] { this.Weapon1, this.Weapon2, this.Weapon3 };

            var spacecraft = this.PlayerController.Spacecraft;

            this.SpacecraftName.text = spacecraft.DisplayName;

            // The health bar compares maximum health with initial health, and the speed bar
            // compares current speed with initial speed. Property names are lower-cased before
            // being used as resource ids.
            this.Health.SetProp(spacecraft.MaxHealth.Value, spacecraft.InitialHealth.Value, Unity.Constants.Strings.UI.Properties.Health.ToLower());
            this.Speed.SetProp(spacecraft.Speed, spacecraft.InitialSpeed.Value, Unity.Constants.Strings.UI.Properties.Speed.ToLower());

            var idx = 0;

            foreach (var sb in this._weapons)
            {
                sb.gameObject.SetActive(false);
                sb.gameObject.SetActive(false);
            }

            foreach (var weapon in spacecraft.Loadout)
            {
                this._weapons[idx].gameObject.SetActive(true);
                // The first loadout weapon goes to Weapon1, the second to Weapon2, and so on.
                this._weapons[idx++].SetWeapon(weapon);
            }
        }
    }
}
