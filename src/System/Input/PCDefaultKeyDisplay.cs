/*
 * Keyboard key display for RemappedUnityInterface and its subclasses. After hiding all children,
 * it writes any key string into the Key text and shows that text's parent; no child is looked up
 * by name.
 */
using System;
using Assets.Scripts.IOToolkit.Input.Interfaces;
using UnityEngine.UI;

namespace Assets.Scripts.System.Input
{
    public class PCDefaultKeyDisplay : InputKeyDisplay
    {
        public Text Key;

        public override Type InputType
        {
            get { return typeof(RemappedUnityInterface); }
        }

        public override void SetKey(string key)
        {
            this.SetAllChildrenNotActive();

            this.Key.text = key;
            this.Key.transform.parent.gameObject.SetActive(true);
        }
    }
}
