/*
 * Fills a weapon stat panel from a Weapon. Two perk-aware bars get the current and initial damage
 * and fire rate, each with a lowercase key. The name text is set directly, and a string-resource
 * setter gets a lowercase subtype key.
 */
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Weapons;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.Components.Ui
{
    public class PerkAwareWeaponStatDisplay : Assets.Scripts.IOToolkit.Views.ViewBase
    {
        #region Inspector-Set Fields
        public PerkAwareStatusBar Damage;
        public PerkAwareStatusBar Fireate;
        public Text Name;
        public StringResourceTextSetter SubType;
        #endregion

        public void SetWeapon(Weapon w)
        {
            Damage.SetProp(w.Projectile.Damage, w.Projectile.InitialDamage.Value, "Damage".ToLower());
            Fireate.SetProp(w.FireRate, w.InitialFireRate.Value, "FireRate".ToLower());
            Name.text = w.Name;

            SubType.UpdateResource(GetSubtype(w.SubType, w.Type));
        }

        private string GetSubtype(WeaponSubType subType, WeaponType type)
        {
            // A weapon whose subtype is None falls back to its type name, so it still gets a
            // resource key.
            string sub = subType == WeaponSubType.None ? type.ToString() : subType.ToString();
            return sub.ToLower();
        }
    }
}
