/*
 * Loads every sprite under the boss's badge folder and returns the one whose name matches the
 * badge type; First throws if none matches.
 */
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Assets.Scripts.Scenes.Components.Ui
{
    public static class BadgeHelpers
    {
        public static Sprite GetBossBadge(string bossId, string badgeType)
        {
            var prefix = "Sprites/UI/Badges/" + bossId;
            var sprites = Resources.LoadAll<Sprite>(prefix);

            var result =  sprites.First(s => s.name == badgeType);

            return result;
        }
    }
}
