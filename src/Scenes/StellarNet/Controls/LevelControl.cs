/*
 * Shows a level's name, visit count and win count from the StellarNet overview, looked up by the
 * configured Level type.
 */
using System.Linq;
using Assets.Scripts.IOToolkit.Resources;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.StellarNet.Models;
using Assets.Scripts.Scenes.StellarNet.ViewModels;
using Assets.Scripts.System.Models.Levels;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.StellarNet.Controls
{
    public class LevelControl : ViewBase
    {
        public Text Name;
        public Text Visits;
        public Text Wins;

        public LevelType Level;

        [Inject]
        public StellarNetOverviewViewModel StellarNetOverviewViewModel { get; set; }

        protected override void Start()
        {
            base.Start();

            // A level with no record gets zero visits and zero wins. Its name comes from looking
            // up the level type's enum name in the resources.
            var model = StellarNetOverviewViewModel.Levels.FirstOrDefault(l => l.Type == Level) ?? new LevelInfo { Visits = 0, Wins = 0, Type = Level, Name = ResourceManager.GetString(Level.ToString()) };

            // Wins is optional, but Visits and Name are expected to be assigned.
            if (Wins != null)
            {
                Wins.text = model.Wins.ToString();
            }
            
            Visits.text = model.Visits.ToString();
            Name.text = model.Name;
        }
    }
}
