/*
 * Fills one selectable mission row. The mission view gets the mission's type before the mission
 * itself, and then the completion count is written as plain text.
 */
using Assets.Scripts.IOToolkit.Resources;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.StellarNet.Models;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.StellarNet.Controls
{
    public class StellarNetMissionItem : SelectableItem<MissionInfo>
    {
        public MissionView MissionView;
        public Text Complete;
        
        public override void DoStart()
        {
            MissionView.Type = Item.Mission.MissionType;
            MissionView.SetMission(Item.Mission, false,true);
            Complete.text = string.Format("{0}", Item.Completes);
        }
    }
}
