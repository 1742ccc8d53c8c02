/*
 * Fills one selectable spacecraft row with its run count, flight time, sprite and name, and dims
 * the sprite while the spacecraft is locked.
 */
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.StellarNet.Models;
using Assets.Scripts.System.Resources;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.StellarNet.Controls
{
    public class StellarNetSpacecraftItem : SelectableItem<SpacecraftInfo>
    {
        public Text Runs;
        public Text FlightTime;
        public Text Name;
        public Image Spacecraft;

        public override void DoStart()
        {
            Runs.text = Item.Runs.ToString();
            // Days are folded into hours so the time reads as total hours and minutes; for
            // example, 1 day 3 h 5 min gives 27 and 5.
            FlightTime.text = string.Format(StellarNetResources.FlightTimeDisplayFormat, Item.FlightTime.Days*24+Item.FlightTime.Hours, Item.FlightTime.Minutes);
            Spacecraft.LoadSpacecraftSprite(Item.Id);
            Name.text = Item.Name;

            // A locked craft keeps its sprite shape but is drawn near-transparent black, with
            // alpha 20 of 255. Name already returns the locked placeholder in this case.
            if(!Item.IsUnlocked)
                Spacecraft.color = new Color32(0, 0, 0, 20);
        }
    }
}
