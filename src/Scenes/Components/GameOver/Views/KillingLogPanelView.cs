using Assets.Scripts.IOToolkit.Views;
using System.Collections.Generic;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.Components.GameOver.Views
{
    public class KillingLogPanelView : ViewBase
    {
        public Text TotalKillsText;
        public Text KillListText;

        public KillingLogPanelView()
        {
        }
        
        public void UpdateTotalKillsText(int totalKills)
        {
            // This label is not localized.
            TotalKillsText.text = "Total kills: " + totalKills;
        }

        public void UpdateKillListText(Dictionary<string, int> killCountTable)
        {
            // Lines are appended to the existing text, so each call adds to what is shown rather
            // than replacing it.
            foreach (var kvp in killCountTable)
            {
               KillListText.text += ( kvp.Key + "\t" + kvp.Value +"\n");
            }            
        }
    }

}
