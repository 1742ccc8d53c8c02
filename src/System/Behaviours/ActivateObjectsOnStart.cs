/*
 * Staggers start-up. Start switches off everything listed, then Update turns on one item every
 * LoadTime seconds: all Objects first, in array order, then the Behaviours. With LoadTime 0.5, two
 * objects and one behaviour, they come on at about 0.5, 1.0 and 1.5 seconds.
 */
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    public class ActivateObjectsOnStart : MonoBehaviour
    {
        public MonoBehaviour[] Behaviours;
        public GameObject[] Objects;

        public float LoadTime;
        private float _initTime;

        private int _behaviourIdx;
        private int _objectsIdx;

        private void Start()
        {
            _initTime = Time.time + LoadTime;


            foreach (var behaviour in Behaviours)
            {
                behaviour.enabled = false;
            }

            foreach (var o in Objects)
            {
                o.SetActive(false);
            }
        }

        private void Update()
        {
            if (Time.time > _initTime)
            {
                Load();

                _initTime = Time.time + LoadTime;
            }
        }

        /// <summary>
        /// Returns after each object, so a call activates only one item; once both indices reach
        /// their lengths, further calls do nothing.
        /// </summary>
        private void Load()
        {
            if (_objectsIdx < Objects.Length)
            {
                Objects[_objectsIdx++].SetActive(true);
                return;
            }
            if (_behaviourIdx < Behaviours.Length)
            {
                Behaviours[_behaviourIdx++].enabled = true;
            }
        }
    }
}
