/*
 * Keeps the attached game object alive across scene loads by marking it in Awake.
 */
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    public class DontDestroyOnLoadBehaviour : MonoBehaviour
    {
        private void Awake()
        {
            DontDestroyOnLoad(transform.gameObject);
        }
    }
}
