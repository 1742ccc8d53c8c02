/*
 * Observable model of one spacecraft weapon slot, pairing a Slot with the Weapon installed in it.
 * Both setters raise a change notification under their name constant, which string-based bindings
 * such as the slot list entry listen for.
 */
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model
{
    public class WeaponSlot : ObservableObject
    {
        /// <summary>
        /// Bindings by property name must match this string exactly.
        /// </summary>
        public const string SlotPropertyName = "Slot";

        private Slot _slot;

        public Slot Slot
        {
            get { return _slot; }
            
            set
            {
                // The check compares references only. The same instance raises nothing, while an
                // equal but distinct object still notifies.
                if (ReferenceEquals(_slot, value))
                {
                    return;
                }

                _slot = value;

                RaisePropertyChanged(SlotPropertyName);
            }
        }

        public const string WeaponPropertyName = "Weapon";

        private Weapon _weapon;
        
        public Weapon Weapon
        {
            get { return _weapon; }
            
            set
            {
                if (ReferenceEquals(_weapon, value))
                {
                    return;
                }

                _weapon = value;
                RaisePropertyChanged(WeaponPropertyName);
            }
        }

        /// <summary>
        /// Plain property, so changing it raises no notification.
        /// </summary>
        public bool IsOriginal { get; set; }
    }
}
