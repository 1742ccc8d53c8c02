// Stands in for the Steam service side of Steamworks.NET: the host (a test) tells it which
// achievement ids exist and reads back which ones were set. All state is in-process.
using System.Collections.Generic;
using System.Linq;

namespace Steamworks.StandIn
{
    public static class SteamAchievements
    {
        private static readonly object Gate = new object();
        private static readonly HashSet<string> Known = new HashSet<string>();
        private static readonly List<string> SetIds = new List<string>();

        /// <summary>Makes these achievement ids known to the stand-in.</summary>
        public static void Register(params string[] ids)
        {
            lock (Gate)
            {
                foreach (var id in ids)
                {
                    Known.Add(id);
                }
            }
        }

        /// <summary>The ids set so far, in the order they were first set.</summary>
        public static IReadOnlyList<string> Unlocked
        {
            get
            {
                lock (Gate)
                {
                    return SetIds.ToList();
                }
            }
        }

        /// <summary>Forgets every known and set achievement.</summary>
        public static void Reset()
        {
            lock (Gate)
            {
                Known.Clear();
                SetIds.Clear();
            }
        }

        internal static bool Set(string id)
        {
            lock (Gate)
            {
                if (id == null || !Known.Contains(id))
                {
                    return false;
                }

                if (!SetIds.Contains(id))
                {
                    SetIds.Add(id);
                }

                return true;
            }
        }
    }
}
