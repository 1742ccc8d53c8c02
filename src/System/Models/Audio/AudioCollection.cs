/*
 * Groups audio clips under string keys, loading each group from a Resources folder, and finds
 * clips by name within a group.
 */
using System.Linq;
using Assets.Scripts.System.Common;
using UnityEngine;

namespace Assets.Scripts.System.Models.Audio
{
  public class AudioCollection : ListDictionary<string, AudioClip>
  {
    public void AddAll(string key, string path)
    {
      Add(key, UnityEngine.Resources.LoadAll<AudioClip>(path).ToList());
    }

    public AudioClip GetWithNameIfExists(string key, string name)
    {
      // Returns null when no clip in the group has that name.
      return this[key].FirstOrDefault(e => e.name == name);
    }

    public AudioClip GetWithNameIfExists(string key, string name, string @default)
    {
      var audioClip = GetWithNameIfExists(key, name);
      // Falls back to the clip named by the default, which must exist because GetWithName uses
      // First.
      return audioClip ?? GetWithName(key, @default);
    }

    public AudioClip GetWithName(string key, string name)
    {
      // First throws when no clip in the group has this name.
      return this[key].First(e => e.name == name);
    }
  }
}
