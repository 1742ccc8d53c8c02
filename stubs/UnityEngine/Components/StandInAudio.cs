// Stand-in for the UnityEngine API, host side: the clips AudioSource.PlayOneShot was given.
using System.Collections.Generic;

namespace UnityEngine.StandIn
{
	public sealed class RecordedOneShot
	{
		internal RecordedOneShot(AudioSource source, AudioClip clip)
		{
			Source = source;
			Clip = clip;
		}

		public AudioSource Source { get; private set; }

		public AudioClip Clip { get; private set; }
	}

	public static class StandInAudio
	{
		private static readonly List<RecordedOneShot> _oneShots = new List<RecordedOneShot>();

		/// <summary>Every PlayOneShot call in order, with its source and clip (which may be null).</summary>
		public static IReadOnlyList<RecordedOneShot> OneShots
		{
			get { return _oneShots.ToArray(); }
		}

		public static void Clear()
		{
			_oneShots.Clear();
		}

		internal static void AddOneShot(AudioSource source, AudioClip clip)
		{
			_oneShots.Add(new RecordedOneShot(source, clip));
		}
	}
}
