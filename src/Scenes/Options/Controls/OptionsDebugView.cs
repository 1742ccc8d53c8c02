/*
 * Options page with no setup; Back while it is selected only writes a log line and does not call
 * the base handling.
 */
using Assets.Scripts.IOToolkit.Views;
using UnityEngine;

namespace Assets.Scripts.Scenes.Options.Controls
{
    public class OptionsDebugView : OptionsItemView
    {
        public override void DoStart()
        {
        }

        protected override void OnBackPressedAndSelected(BackPressedEventArgs args)
        {
            Debug.Log("Back");
        }
    }
}
