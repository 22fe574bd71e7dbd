// Stand-in for Unity's AudioSource: playing prints the clip's name, which is how a person hears it.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public bool loop;

		public float volume = 1f;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Hear(clip, volume, loop ? " (loop)" : string.Empty);
		}

		public void Pause()
		{
			if (isPlaying)
				Hear(clip, volume, " paused");
			isPlaying = false;
		}

		public void Stop()
		{
			if (isPlaying)
				Hear(clip, volume, " stops");
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
		{
			Hear(clip, volume * volumeScale, string.Empty);
		}

		/// <summary>
		/// No sound is played; the clip is only logged, and only when the volume is above zero.
		/// </summary>
		static void Hear(AudioClip clip, float volume, string how)
		{
			if (clip != null && volume * AudioListener.volume > 0f)
				Debug.Log("[sound] " + clip.name + how + (volume < 1f ? " at volume " + volume : string.Empty));
		}
	}
}
