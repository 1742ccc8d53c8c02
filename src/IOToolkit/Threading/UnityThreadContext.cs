/*
 * Lets code on any thread queue actions that this Unity component then runs from its Update, one
 * action per frame, oldest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.IOToolkit.Threading
{
    public class UnityThreadContext : MonoBehaviour
    {
        /// <summary>
        /// Stays null until this component's Start has run.
        /// </summary>
        public static UnityThreadContext Instance { get; private set; }

        private readonly List<Action> _actions = new List<Action>();

        public void Start()
        {
            Instance = this;
        }

        public void QueueOnMainThread(Action c)
        {
            lock (_actions)
            {
                _actions.Add(c);
            }
        }

        private void Update()
        {
            if (_actions.Count <= 0)
            {
                return;
            }

            Action current;
            lock (_actions)
            {
                // The action is removed under the lock but invoked after the lock is released, so
                // an action can queue further work without blocking.
                current = _actions.First();
                _actions.RemoveAt(0);
            }

            current();
        }
    }
}
