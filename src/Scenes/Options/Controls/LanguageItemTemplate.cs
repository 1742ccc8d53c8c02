/*
 * Displays a language's name in a selectable list row, set once when the row starts.
 */
using Assets.Scripts.IOToolkit.Resources.Data;
using Assets.Scripts.Scenes.StellarNet.Controls;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.Options.Controls
{
    public class LanguageItemTemplate : SelectableItem<Language>
    {
        public Text Text;

        public override void DoStart()
        {
            Text.text = Item.Name;
        }
    }
}
