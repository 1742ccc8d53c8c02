// Stands in for the GameJolt API for Unity's Trophies calls (GameJolt.API.Trophies): answered
// at once from the in-process trophy table that the host fills (GameJolt.StandIn.GameJoltHost).
using System;
using System.Collections.Generic;
using System.Linq;
using GameJolt.API.Objects;

namespace GameJolt.API
{
    public static class Trophies
    {
        internal static readonly object Gate = new object();
        internal static readonly List<Trophy> Table = new List<Trophy>();

        /// <summary>Calls back with a copy of every trophy.</summary>
        public static void Get(Action<Trophy[]> callback)
        {
            Trophy[] copy;
            lock (Gate)
            {
                copy = Table.Select(t => t.Copy()).ToArray();
            }

            callback(copy);
        }

        /// <summary>Unlocks the trophy and calls back true; false for an unknown id.</summary>
        public static void Unlock(int id, Action<bool> callback)
        {
            bool found;
            lock (Gate)
            {
                var trophy = Table.FirstOrDefault(t => t.ID == id);
                found = trophy != null;
                if (found)
                {
                    trophy.Unlocked = true;
                }
            }

            callback(found);
        }
    }
}
