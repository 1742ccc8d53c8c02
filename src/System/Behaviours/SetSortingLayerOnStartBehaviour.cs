/*
 * Once at Start, applies the set sorting layer name and order to the assigned Renderer.
 */
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    public class SetSortingLayerOnStartBehaviour : MonoBehaviour
    {
        public Renderer Renderer;
        public string SortingLayerName;
        public int SortingOrder;

        void Start()
        {
            Renderer.sortingLayerName = SortingLayerName;
            Renderer.sortingOrder = SortingOrder;
        }
    }
}
