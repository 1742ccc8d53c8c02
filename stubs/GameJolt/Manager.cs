// Stands in for the GameJolt API for Unity's Manager (GameJolt.API.Manager): who is signed in.
// Nobody is, unless the host signs a user in (GameJolt.StandIn.GameJoltHost).
using GameJolt.API.Objects;

namespace GameJolt.API
{
    public class Manager : Core.MonoSingleton<Manager>
    {
        private Manager()
        {
        }

        public User CurrentUser { get; internal set; }
    }
}
