/*
 * Offers perk choices after a level and applies the one picked, then loads the Nightmare scene.
 * GetPerksForSelection must run before PerkSelected, because it stores the options that
 * PerkSelected logs, and it needs LevelManagerViewModel.PreviousLevel to be set.
 */
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Perks;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Services;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.System.ViewModels
{
    public class PerkSelectionViewModel : ObservableObject
    {
        private IEnumerable<IPerk> _latestOptions;
        /// <summary>
        /// The base number of choices. PerkContainer.PerkCountIncrement is added to it, so an
        /// increment of 1 asks for four level perks.
        /// </summary>
        private int _perkChoiceCount = 3;

        public PerkSelectionViewModel()
        {
        }

        [Inject]
        public PerkController PerkController { get; set; }
        [Inject]
        public LevelController LevelController { get; set; }

        [Inject]
        public LevelManagerViewModel LevelManagerViewModel { get; set; }
        
        [Inject]
        public PerkContainer PerkContainer { get; set; }

        [Inject]
        public PlayerController PlayerController { get; set; }

        [Inject]
        public IAudioService AudioService { get; set; }

        public IEnumerable<IPerk> GetPerksForSelection()
        {
            // A ship-unlock level played by a gold player gets the factory boost set in place of
            // the level perks. PreviousLevel is null after death or a return to the menu, and this
            // line would then fail.
            if(LevelManagerViewModel.PreviousLevel.Item.IsShipUnlock && PlayerController.IsGold)
            {
                _latestOptions = PerkController.GetFactoryBostPerks();
            }
            else
            {
                // ToList fixes the options, so the same perks that were shown are the ones logged
                // in PerkSelected.
                _latestOptions = this.PerkController.GetLevelPerks(LevelManagerViewModel.PreviousLevel.Level, _perkChoiceCount + this.PerkContainer.PerkCountIncrement).ToList();
            }

           return _latestOptions;
        }

        public void PerkSelected(IPerk perk)
        {
            // The perk is activated before logging and the scene change, so its effect is in place
            // when the Nightmare scene loads.
            PerkController.ActivatePerk(perk);

            Slam.Log.Instance.PerkSelected(_latestOptions, perk);
            
            AudioService.CleanupUnique();
            UnitySceneNavigationService.NavigateToScene(GameScenes.Nightmare);
        }
    }
}
