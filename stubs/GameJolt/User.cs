// Stands in for the GameJolt API for Unity's user object (GameJolt.API.Objects.User): the player
// signed in to Game Jolt.
namespace GameJolt.API.Objects
{
    public class User
    {
        internal User()
        {
        }
    }
}
