/*
 * Shows the Steam controller picture for an action. SetKey ignores the key string it receives.
 * Instead it shows the KeyObjects entry for the Key of the nearest InputKeyDisplayController, on
 * this object or a parent. InputType makes this display fit EmptyControllerInterface and its
 * subclasses.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.IOToolkit.Input.Interfaces;
using UnityEngine;

namespace Assets.Scripts.System.Input
{
    public class SteamControllerDisplay : InputKeyDisplay
    {
        public GameObject Move;

        public GameObject Fire;

        public GameObject FireConsumable;

        public GameObject CycleConsumable;

        public GameObject Dash;

        public GameObject Submit;

        public GameObject StartMenu;

        public GameObject Cancel;

        private InputKeyDisplayController _displayController;

        /// <summary>
        /// Holds eight entries, filled from the inspector fields: Move, FireProjectile,
        /// FireConsumable, CycleConsumable, Dash, Submit, StartMenu and Cancel.
        /// </summary>
        public readonly Dictionary<GameKey, GameObject> KeyObjects = new Dictionary<GameKey, GameObject>();

        public override Type InputType
        {
            get { return typeof (EmptyControllerInterface); }
        }

        /// <summary>
        /// The dictionary must be filled before base.Start so that any SetKey sees every entry. It
        /// is filled only once, whether Start or SetKey runs first; a key shown by an earlier
        /// SetKey stays shown.
        /// </summary>
        protected override void Start ()
        {
            if (this.KeyObjects.Count == 0)
            {
                this.FillKeyObjects();
                this.SetAllInactive();
            }
            base.Start();
            this._displayController = GetComponentInParent<InputKeyDisplayController>();
        }

        private void FillKeyObjects ()
        {
            // Dictionary.Add throws on a duplicate key, so this guard makes the repeated calls
            // from Start and SetKey harmless.
            if (this.KeyObjects.Count > 0)
            {
                return;
            }

            this.KeyObjects.Add(GameKey.Move, this.Move);
            this.KeyObjects.Add(GameKey.FireProjectile, this.Fire);
            this.KeyObjects.Add(GameKey.FireConsumable, this.FireConsumable);
            this.KeyObjects.Add(GameKey.CycleConsumable, this.CycleConsumable);
            this.KeyObjects.Add(GameKey.Dash, this.Dash);
            this.KeyObjects.Add(GameKey.Submit, this.Submit);
            this.KeyObjects.Add(GameKey.StartMenu, this.StartMenu);
            this.KeyObjects.Add(GameKey.Cancel, this.Cancel);
        }

        private void SetAllInactive ()
        {
            foreach (var obj in this.KeyObjects.Values)
            {
                obj.SetActive(false);
            }
        }

        public override void SetKey(string key)
        {
            this.FillKeyObjects();
            if (this._displayController == null)
            {
                // SetKey can run before Start has looked up the controller, so the lookup is
                // repeated here.
                this._displayController = GetComponentInParent<InputKeyDisplayController>();
            }
            SetAllInactive();
            this.SetAllChildrenNotActive();
            // The indexer throws KeyNotFoundException for any key outside the eight, such as Up.
            // InputKeyDisplayController calls SetKey for Up, Down, Left and Right only on a
            // RemappedUnityInterface.
            this.KeyObjects[this._displayController.Key].SetActive(true);
        }
    }
}
