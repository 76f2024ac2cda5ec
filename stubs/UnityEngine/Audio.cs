// Plain stand-in for the Unity engine's audio: sources keep their play state, no sound is made.
namespace UnityEngine
{
	public enum AudioRolloffMode
	{
		Logarithmic,
		Linear,
		Custom
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		bool paused;

		public AudioClip clip { get; set; }
		public bool playOnAwake { get; set; } = true;
		public bool loop { get; set; }
		public float pitch { get; set; } = 1f;
		public AudioRolloffMode rolloffMode { get; set; }
		/// <summary>
		/// Stays true until Stop or Pause, even past a clip's end, unlike Unity.
		/// </summary>
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			paused = false;
		}

		public void Stop()
		{
			isPlaying = false;
			paused = false;
		}

		public void Pause()
		{
			if (isPlaying)
			{
				isPlaying = false;
				paused = true;
			}
		}

		public void UnPause()
		{
			if (paused)
			{
				isPlaying = true;
				paused = false;
			}
		}
	}

	public class AudioListener : Behaviour
	{
		public static bool pause { get; set; }
	}
}
