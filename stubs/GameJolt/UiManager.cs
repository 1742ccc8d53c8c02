// Stands in for the GameJolt API for Unity's UI manager component (GameJolt.UI.Manager), which
// the game only looks up on its GameJolt object; it draws nothing.
namespace GameJolt.UI
{
    public class Manager : UnityEngine.MonoBehaviour
    {
    }
}
