/*
 * Extension helpers for Unity UI. They register and remove EventTrigger callbacks, wrap UnityEvent
 * listeners so a UI sound plays before the action, and load sprites from Resources into an Image.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.EventSystems;
using UnityEngine.Events;

using System;
using System.Linq;

using Assets.Scripts.System.Services;
using System.Collections.Generic;

namespace Assets.Scripts.Scenes.Components.Ui
{
    public static class UiExtensions
    {
        public static EventTrigger.Entry AddListener(this EventTrigger trigger, EventTriggerType type, Action<GameObject> action)
        {
            var entry = new EventTrigger.Entry()
            {
                eventID = type
            };
            entry.callback.AddListener((d) =>
            {
                // The action receives the event data's selectedObject.
                action(d.selectedObject);
            });
            trigger.triggers.Add(entry);
            return entry;
        }

        public static void RemoveListener(this EventTrigger trigger, EventTriggerType type)
        {
            // Removes only the first entry of the given type; any later entries of that type
            // remain.
            var entry = trigger.triggers.FirstOrDefault(e => e.eventID == type);
            if (entry != null)
            {
                trigger.triggers.Remove(entry);
            }
        }

        public static void AddListenerWithSound(this UnityEvent instance, IAudioService audio, UiSound s, UnityAction action)
        {
            instance.AddListener(() =>
            {
                // The sound plays before the action runs.
                audio.PlayUiSound(s);
                action();
            });
        }

        public static void LoadSpacecraftSprite(this Image img, string name)
        {
            var path = "Sprites/Spacecrafts/" + name;

            var sprites = Resources.LoadAll<Sprite>(path);
            // Uses the fourth sprite loaded under Sprites/Spacecrafts/ plus the name; fewer than
            // four sprites make the indexing throw.
            img.sprite = sprites[3];
            img.preserveAspect = true;
        }

        public static void LoadSprite(this Image img, string path, string name)
        {
            // The path and name are joined without a separator, so the path must end with one. The
            // image is also resized to the sprite's native size.
            img.sprite = Resources.Load<Sprite>(path + name);
            img.preserveAspect = true;
            img.SetNativeSize();
        }

        public static void LoadSpriteUnrestricted(this Image img, string path, string name)
        {
            // Unlike LoadSprite, this leaves the image's aspect setting and size as they were.
            img.sprite = Resources.Load<Sprite>(path + name);
        }
    }
}
