/*
 * Keeps UI focus on a registered set of objects. Objects that carry an EventTrigger get listeners
 * whose Select and Deselect events update SelectedItem and LastSelectedItem. Update checks at most
 * every 0.1 s of real time and restores focus whenever nothing is selected. A subclass must call
 * one of the Configure methods first, because Update does nothing while the list is empty.
 * ClearAutoSelect removes the listeners and runs on destroy.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.MainData;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Assets.Scripts.Scenes.Components.Ui
{
    public class AutoObjectSelectionViewBase: UiViewBase
    {
        public AutoObjectSelectionViewBase() : base(true)
        {
            
        }
        /// <summary>
        /// Unity's current EventSystem, which can be null; ClearAutoSelect checks for that.
        /// </summary>
        public EventSystem EventSystem
        {
            get { return EventSystem.current; }
        }
        protected bool AutoSelect { get; private set; }
        protected readonly List<GameObject> SelectableObjects = new List<GameObject>();
        protected GameObject SelectedItem;
        protected GameObject LastSelectedItem;

        /// <summary>
        /// GetComponentsInChildren without includeInactive finds only active components. Each one's
        /// GameObject is registered, then the first active one is focused.
        /// </summary>
        protected void ConfigureChildComponents<T>() where T : Component
        {
            var components = GetComponentsInChildren<T>();
            ConfigureAutoSelect(components.Select(b => b.gameObject).ToArray());
            FocusFirstChild();
            AutoSelect = true;
        }

        /// <summary>
        /// Selection is cleared first because EventSystem ignores a request to select the object
        /// already selected, so resetting makes the Select event fire again. First throws if no
        /// registered object is active.
        /// </summary>
        private void FocusFirstChild()
        {
            EventSystem.SetSelectedGameObject(null);
            EventSystem.SetSelectedGameObject(SelectableObjects
                .First(o => o.activeSelf)
                .gameObject);
        }

        protected void ConfigureAutoSelectAndFocusChild(params GameObject[] objs)
        {
            ConfigureAutoSelect(objs);
            FocusFirstChild();
        }
        protected void ConfigureAutoSelect(params GameObject[] objs)
        {
            // Skips null or destroyed objects and any without an EventTrigger; those are neither
            // listened to nor registered. Passing the same object twice adds it and its listeners
            // twice.
            foreach (var obj in objs.Where(o => o))
            {
                var trigger = obj.GetComponent<EventTrigger>();
                if (!trigger)
                    continue;

                trigger.AddListener(EventTriggerType.Deselect, OnGameObjectDeselected);
                trigger.AddListener(EventTriggerType.Select, OnGameObjectSelected);

                SelectableObjects.Add(obj);
            }

            AutoSelect = true;
        }

        public void ClearAutoSelect()
        {
            foreach (var obj in SelectableObjects.Where(obj => obj))
            {
                var trigger = obj.GetComponent<EventTrigger>();
                if (!trigger)
                    continue;

                trigger.RemoveListener(EventTriggerType.Select);
                trigger.RemoveListener(EventTriggerType.Deselect);
            }

            SelectableObjects.Clear();
            SelectedItem = LastSelectedItem = null;

            if (EventSystem != null)
                EventSystem.SetSelectedGameObject(null);
        }

        protected virtual void OnGameObjectSelected(GameObject o)
        {
            SelectedItem = o;
        }


        /// <summary>
        /// Only a deselect of the current item is recorded. That item becomes LastSelectedItem so
        /// Update can return focus to it.
        /// </summary>
        protected virtual void OnGameObjectDeselected(GameObject o)
        {
            if (SelectedItem == o)
            {
                LastSelectedItem = SelectedItem;
                SelectedItem = null;
            }
        }

        /// <summary>
        /// Throttle on unscaled real time. A check at 5.02 s sets _nextTime to 5.12 s, and earlier
        /// frames return at once.
        /// </summary>
        private const float Period = .1f;
        private float _nextTime;
        public void Update()
        {
            if (Time.realtimeSinceStartup < _nextTime)
                return;
            _nextTime = Time.realtimeSinceStartup + Period;

            if (SelectedItem == null && SelectableObjects.Count != 0 && AutoSelect && gameObject)
            {
                // The remembered item is preferred. Otherwise the first registered object, active
                // or not, is selected, but only when nothing else holds focus.
                if (LastSelectedItem != null)
                    EventSystem.SetSelectedGameObject(LastSelectedItem);
                else if (EventSystem.currentSelectedGameObject == null)
                    EventSystem.SetSelectedGameObject(
                        SelectableObjects.First());
            }
        }

        protected override void OnDestroy()
        {
            ClearAutoSelect();
            base.OnDestroy();
        }

        /// <summary>
        /// Disabling moves the current selection into LastSelectedItem, so Update can restore it
        /// once auto-select is re-enabled.
        /// </summary>
        protected void SetAutoSelect(bool autoSelect)
        {
            AutoSelect = autoSelect;
            if (!AutoSelect)
            {
                LastSelectedItem = SelectedItem;
                SelectedItem = null;
            }
        }
    }
}
