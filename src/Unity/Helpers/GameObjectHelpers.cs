/*
 * Extension helpers for GameObjects and Views: enumerating and destroying children, parenting,
 * looking up or copying components, locking physics rotation, and testing screen position. The
 * screen tests compare only the transform's position against ScreenHelpers.WorldSize scaled by a
 * margin, so an object's size plays no part.
 */
using System.Collections.Generic;
using System.Linq;
using strange.extensions.mediation.impl;
using UnityEngine;
using View = strange.extensions.mediation.impl.View;

namespace Assets.Scripts.Unity.Helpers
{
    public static class GameObjectHelpers
    {
        private static Vector2 _screenLimits = new Vector2(7f, 4f);
        public static ICollection<GameObject> GetChildren(this GameObject p)
        {
            return p.transform.Cast<Transform>().Select(transform => transform.gameObject).ToList();
        }


        /// <summary>
        /// True when the position lies within 90% of the view half-extents on both axes; with
        /// WorldSize (8.89, 5) that means |x| &lt; 8.0 and |y| &lt; 4.5.
        /// </summary>
        public static bool IsOnScreen(this GameObject gameObject)
        {
            var position = gameObject.transform.position;
            if (Mathf.Abs(position.x)  < ScreenHelpers.WorldSize.x * 0.9f)
            {
                if (Mathf.Abs(gameObject.transform.position.y) < ScreenHelpers.WorldSize.y * 0.9f)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Looser than IsOnScreen: it uses 110% of the half-extents, so a position just past the
        /// edge still counts.
        /// </summary>
        public static bool HasOnePointOnScreen(this GameObject gameObject)
        {
            var position = gameObject.transform.position;
            if (Mathf.Abs(position.x) < ScreenHelpers.WorldSize.x * 1.1f)
            {
                if (Mathf.Abs(gameObject.transform.position.y) < ScreenHelpers.WorldSize.y * 1.1f)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True when either axis exceeds offset times the half-extent. With the default 1.5, a
        /// position between the on-screen and off-screen margins is neither on nor off screen.
        /// </summary>
        public static bool IsOffScreen(this GameObject gameObject, float offset = 1.5f)
        {
            var position = gameObject.transform.position;
            if (Mathf.Abs(position.x) > ScreenHelpers.WorldSize.x * offset || Mathf.Abs(gameObject.transform.position.y) > ScreenHelpers.WorldSize.y * offset)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// SetParent's default keeps world position, rotation and scale by adjusting the local
        /// values.
        /// </summary>
        public static void AddParent(this GameObject target, GameObject parent)
        {
            target.transform.SetParent(parent.transform);
        }

        /// <summary>
        /// Passing false keeps the local values, so a UI element lays out relative to its new
        /// parent.
        /// </summary>
        public static void AddUiToParent(this GameObject target, GameObject parent)
        {
            target.transform.SetParent(parent.transform, false);
        }

        public static void SetParentLayer(this GameObject obj)
        {
            // Requires a parent, because a root object has no transform.parent to read.
            obj.layer = obj.transform.parent.gameObject.layer;
        }

        public static void DestroyAllChildren(this GameObject gameObject)
        {
            foreach (Transform children in gameObject.transform)
            {
                // Object.Destroy takes effect at the end of the frame, so removing children while
                // iterating the transform does not disturb the loop.
                Object.Destroy(children.gameObject);
            }
        }

        public static void DestroyAllChildren(this GameObject gameObject, string containing)
        {
            // Contains is a case-sensitive match anywhere in the child's name.
            foreach (Transform children in gameObject.transform.Cast<Transform>().Where(child => child.gameObject.name.Contains(containing)))
            {
                Object.Destroy(children.gameObject);
            }
        }

        public static bool IsDestroyed(this GameObject gameObject)
        {
            // Unity overloads ==, so a destroyed object equals null while its C# reference does
            // not. This returns true only in that case and false for a reference that was never
            // assigned.
            return gameObject == null && !object.ReferenceEquals(gameObject, null);
        }

        public static bool IsDestroyed(this View view)
        {
            // A null or destroyed view counts as destroyed before its gameObject is touched.
            return view == null || IsDestroyed(view.gameObject);
        }
        public static T GetOrAddComponent<T>(this GameObject obj) where T : Component
        {
            var cmp = obj.GetComponent<T>();
            if (cmp == null)
            {
                cmp = obj.AddComponent<T>();
            }
            return cmp;
        }

        public static Component AddCopyOfComponent<T>(this GameObject gameObject, T component)
        {
            // Only Collider2D copying is handled, through CopyTo; any other type logs an error and
            // returns null.
            if (component is Collider2D)
            {
                return ((Collider2D) (object) component).CopyTo(gameObject);
            }
            else
            {
                Debug.LogError("Copying component of type " + ((object) component).GetType().Name + " not configured.");
            }
            return null;
        }

        public static void SetFreezeRotation(this GameObject obj, bool flag)
        {
            Rigidbody2D rigidBody = obj.GetComponent<Rigidbody2D>();
            if (rigidBody != null)
                rigidBody.freezeRotation = flag;
        }
    }
}
