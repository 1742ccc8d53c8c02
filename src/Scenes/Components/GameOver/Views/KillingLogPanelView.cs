/*
 * Game-over panel that requests statistics on Start. It writes the received total and the
 * per-entry kill counts into two Text fields.
 */
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.GameOver.Models.Signals;
using Assets.Scripts.Scenes.Components.Statistics.Models;
using System.Collections.Generic;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.Components.GameOver.Views
{
    public class KillingLogPanelView : ViewBase
    {
        public Text TotalKillsText;
        public Text KillListText;

        [Inject]
        public RequestStatisticsSignal RequestStatisticsSignal { get; set; }

        [Inject]
        public SendStatisticsSignal SendStatisticsSignal { get; set; }

        public KillingLogPanelView()
        {
        }

        protected override void Start()
        {
            base.Start();
            // The listener is added before the request is dispatched, so a reply sent during that
            // dispatch is not missed.
            SendStatisticsSignal.AddListener(OnStatisticsReceived);
            RequestStatisticsSignal.Dispatch();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Unsubscribes so the shared signal no longer calls back into this destroyed view.
            SendStatisticsSignal.RemoveListener(OnStatisticsReceived);
        }

        private void OnStatisticsReceived(GameOverStatistics statistics)
        {
            UpdateTotalKillsText(statistics.TotalKills);
            UpdateKillListText(statistics.KillCountTable);
        }
        
        public void UpdateTotalKillsText(int totalKills)
        {
            TotalKillsText.text = "Total kills: " + totalKills;
        }

        public void UpdateKillListText(Dictionary<string, int> killCountTable)
        {
            // Appends to any text already present, one line per entry: key Drone with value 3 adds
            // Drone, a tab, 3 and a newline.
            foreach (var kvp in killCountTable)
            {
               KillListText.text += ( kvp.Key + "\t" + kvp.Value +"\n");
            }            
        }
    }

}
