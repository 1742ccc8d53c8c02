// Stands in for the Game Jolt service side of the GameJolt API for Unity: the host (a test) fills
// the trophy table, signs a user in or out, and reads back which trophies are unlocked.
using System.Collections.Generic;
using System.Linq;
using GameJolt.API;
using GameJolt.API.Objects;

namespace GameJolt.StandIn
{
    public static class GameJoltHost
    {
        public static void AddTrophy(int id, string title, bool unlocked = false)
        {
            lock (Trophies.Gate)
            {
                Trophies.Table.Add(new Trophy { ID = id, Title = title, Unlocked = unlocked });
            }
        }

        /// <summary>The ids of the unlocked trophies.</summary>
        public static IReadOnlyList<int> UnlockedTrophies
        {
            get
            {
                lock (Trophies.Gate)
                {
                    return Trophies.Table.Where(t => t.Unlocked).Select(t => t.ID).ToList();
                }
            }
        }

        public static void SignIn()
        {
            API.Core.MonoSingleton<Manager>.Instance.CurrentUser = new User();
        }

        public static void SignOut()
        {
            API.Core.MonoSingleton<Manager>.Instance.CurrentUser = null;
        }

        /// <summary>Empties the trophy table and signs out.</summary>
        public static void Reset()
        {
            lock (Trophies.Gate)
            {
                Trophies.Table.Clear();
            }

            SignOut();
        }
    }
}
