using UnityEngine;

#if !FACEPUNCH_STEAMWORKS_ENABLED
using Steamworks;
#else
using Facepunch.Steamworks;
#endif

[DisallowMultipleComponent]
class SteamManager : MonoBehaviour
{
    public static bool Initialized { get { return false; } }
}
