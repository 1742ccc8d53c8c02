// Stand-in for the UnityEngine API: AudioSource, AudioClip and AudioDataLoadState. Nothing is heard;
// one-shot clips are recorded for hosts (UnityEngine.StandIn.StandInAudio).
using UnityEngine.StandIn;

namespace UnityEngine
{
	public enum AudioDataLoadState
	{
		Unloaded,
		Loading,
		Loaded,
		Failed
	}

	public sealed class AudioClip : Object
	{
		internal AudioClip()
		{
			loadState = AudioDataLoadState.Loaded;
		}

		internal AudioClip(string name)
			: this()
		{
			this.name = name;
		}

		public AudioDataLoadState loadState { get; internal set; }
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioSource()
		{
			volume = 1f;
			pitch = 1f;
		}

		public AudioClip clip { get; set; }

		public float volume { get; set; }

		public bool mute { get; set; }

		public bool loop { get; set; }

		public float pitch { get; set; }

		/// <summary>Clips have no length, so a source plays from Play() until Stop().</summary>
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			StandInAudio.AddOneShot(this, clip);
		}

		internal override void EngineCopyFrom(Component original, System.Func<Object, Object> remap)
		{
			var other = (AudioSource)original;
			clip = other.clip;
			volume = other.volume;
			mute = other.mute;
			loop = other.loop;
			pitch = other.pitch;
		}
	}
}
