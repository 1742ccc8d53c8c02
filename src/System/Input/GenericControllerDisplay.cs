/*
 * Shows which generic-controller key an action uses. A key string that begins with "B" is written
 * into the Button text, and that text's parent is shown. Any other string falls back to the base
 * lookup of a child named after the key. StartsWith throws if key is null.
 */
using System;
using Assets.Scripts.IOToolkit.Input.Interfaces;
using UnityEngine.UI;

namespace Assets.Scripts.System.Input
{
    public class GenericControllerDisplay : InputKeyDisplay
    {
        public Text Button;

        public override Type InputType
        {
            get { return typeof (GenericControllerDefaultInterface); }
        }

        public override void SetKey(string key)
        {
            this.SetAllChildrenNotActive();

            if (key.StartsWith("B"))
            {
                this.Button.gameObject.transform.parent.gameObject.SetActive(true);
                this.Button.text = key;
            }
            else
            {
                base.SetKey(key);
            }
        }
    }
}
