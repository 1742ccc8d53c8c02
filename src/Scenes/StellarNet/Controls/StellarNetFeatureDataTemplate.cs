/*
 * Shows a feature's name and description, which FeatureInfo already swaps for the locked
 * placeholder when the feature is unseen or unused. The background object is switched on when the
 * row is selected and off when it is deselected, each time after the base handler runs.
 */
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.Scenes.StellarNet.Models;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.StellarNet.Controls
{
    public class StellarNetFeatureDataTemplate : ListViewItem<FeatureInfo>
    {
        public Text Name;
        public Text Description;
        public GameObject Background;

        public override void DoStart()
        {
            Name.text = Item.Name;
            Description.text = Item.Description;
        }

        protected override void Selected()
        {
            base.Selected();
            Background.SetActive(true);
        }

        protected override void Deselected()
        {
            base.Deselected();
            Background.SetActive(false);
        }
    }
}
