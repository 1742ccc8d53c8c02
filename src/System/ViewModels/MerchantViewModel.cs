/*
 * Backs the merchant screen, where the player swaps one unlocked consumable for one of up to two
 * random locked ones. Initialize must run first: it fills the dummy copies shown on screen and
 * creates AvailableConsumables. Each pick rearranges those copies and then applies the trade to
 * ConsumableController's real items, matched by Id.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.ViewModels
{
    public class MerchantViewModel : ObservableObject
    {
        private List<IFeature> _originalUnlock;
        public MerchantViewModel()
        {
            this.UnlockedConsumables = new ObservableList<IFeature>();
        }

        [Inject]
        public ConsumableController ConsumableController { get; set; }

        public ObservableList<IFeature> UnlockedConsumables
        {
            get;
            private set;
        }

        /// <summary>
        /// Stays null until Initialize runs, so PickConsumable before Initialize fails on this
        /// list.
        /// </summary>
        public ObservableList<IFeature> AvailableConsumables
        {
            get;
            private set;
        }

        /// <summary>
        /// Must be set by the view to a valid index into UnlockedConsumables before PickConsumable
        /// is called.
        /// </summary>
        public int CurrentConsumableIdx
        {
            get;
            set;
        }

        public void Initialize()
        {
            this.UnlockedConsumables.Clear();
            this.UnlockedConsumables.AddRange(ConsumableController.UnlockedConsumables.Select(FeatureHelpers.AsDummy));
            this._originalUnlock = this.UnlockedConsumables.ToList();

           // The pool is the consumables not yet unlocked, shuffled, with at most two taken. Each
           // offer is a dummy with ActiveCount set to 1, so buying one unlocks a single copy.
           this.AvailableConsumables = CollectionHelpers.Shuffle(ConsumableController.Consumables.Except(
                ConsumableController.UnlockedConsumables)).Distinct().Take(2).Cast<IFeature>().Select(
                    f =>
                    {
                        f = FeatureHelpers.AsDummy(f);
                        f.ActiveCount = 1;
                        return f;
                    }
                ).ToObservableList();
        }

        public void PickConsumable(IFeature selectedItem)
        {
            // Copying to an array keeps the slot order. The selected item replaces the old one in
            // the same slot, and the list is then rebuilt from the array.
            var unlocks = this.UnlockedConsumables.ToArray();
            var oldConsumable = unlocks[CurrentConsumableIdx];

            this.UnlockedConsumables.Clear();
            this.AvailableConsumables.Remove(selectedItem);
            // The replaced consumable goes back into the offers, so the player can swap again and
            // reverse the choice.
            this.AvailableConsumables.Add(oldConsumable);

            unlocks[CurrentConsumableIdx] = selectedItem;

            this.UnlockedConsumables.AddRange(unlocks);

            RegisterConsumablePick(oldConsumable, selectedItem);
        }

       

        private void RegisterConsumablePick(IFeature oldConsumable, IFeature newConsumable)
        {
            // The old item is locked once. The new one is then unlocked ActiveCount times, for
            // example once for an offer made by Initialize. First throws if no item has the
            // matching Id.
            this.ConsumableController.LockConsumable(ConsumableController.UnlockedConsumables.First(c => c.Id == oldConsumable.Id));
            var consumable = ConsumableController.Consumables.First(c => c.Id == newConsumable.Id);
           
            for(var i = 0; i < newConsumable.ActiveCount; i++)
            {
                ConsumableController.Unlock(consumable);
            }
        }
    }
}
