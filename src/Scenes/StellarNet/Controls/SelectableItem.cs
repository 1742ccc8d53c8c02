/*
 * Base list item that shows its Background object while selected and hides it when deselected, on
 * top of the base selection handling.
 */
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using UnityEngine;

namespace Assets.Scripts.Scenes.StellarNet.Controls
{
    public abstract class SelectableItem<T> : ListViewItem<T>
    {
        public GameObject Background;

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
