/*
 * Stretches and rotates a UI rectangle so it forms a line of LineWidth thickness from one point to
 * another.
 */
using Assets.Scripts.IOToolkit.Views;
using UnityEngine;

namespace Assets.Scripts.Scenes.Components.Ui
{
    public class GraphLineView : ViewBase
    {
        public int LineWidth = 1;

        public void SetPoints(Vector3 start, Vector3 end)
        {
            var rect = GetComponent<RectTransform>();
            rect.localPosition = start;

            var distance = Vector3.Distance(start, end);

            rect.sizeDelta = new Vector2(LineWidth, distance);

            var center = end - start;
            // The rect's current up direction is turned onto the start-to-end direction, and the
            // rect is moved to the midpoint. For example, (0,0) to (4,0) gives length 4 centred at
            // (2,0).
            var rotation = Quaternion.FromToRotation(rect.up, center);

            var scale = new Vector3(0.5f, 0.5f, 1f);
            center.Scale(scale);
            var centerPosition = start + center;

            rect.localPosition = centerPosition;
            rect.rotation = rotation;
        }

        /// <summary>
        /// Takes the midpoint in x and y with z taken from end, then rotates that position by the
        /// rotation from axis onto the start-to-end direction.
        /// </summary>
        public static Vector3 GetVectorBetween(Vector3 start, Vector3 end, Vector3 axis)
        {
            var center = end - start;
            var scale = new Vector3(0.5f, 0.5f, 1f);
            center.Scale(scale);
            var centerPosition = start + center;
            var rotation = Quaternion.FromToRotation(axis, center);
            return rotation * centerPosition;
        }
    }
}
