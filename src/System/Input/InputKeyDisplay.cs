/*
 * Base for views that show one input key. It caches the GameObject's children and hides them all;
 * SetKey then shows the one child whose name equals the key string, and First throws if none
 * matches. InputType names the interface type a subclass serves, and InputKeyDisplayController
 * uses it to pick a display.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;
using System;

namespace Assets.Scripts.System.Input
{
    public abstract class InputKeyDisplay : ViewBase
    {
        private ICollection<GameObject> _children;

        public abstract Type InputType
        {
            get;
        }

        protected override void Start ()
        {
            base.Start();

            // SetKey may run before Start and fill the cache itself; returning here keeps the
            // child it showed visible.
            if (this._children != null)
            {
                return;
            }

            this.GetChildren();
            this.SetAllChildrenNotActive();
        }

        private void GetChildren ()
        {
            this._children = gameObject.GetChildren();
        }

        protected void SetAllChildrenNotActive ()
        {
            if (this._children == null)
            {
                this.GetChildren();
            }
            foreach (var child in this._children)
            {
                child.SetActive(false);
            }
        }

        public virtual void SetKey (string key)
        {
            this.SetAllChildrenNotActive();
            this._children.First(c => c.name == key).SetActive(true);
        }
    }
}
