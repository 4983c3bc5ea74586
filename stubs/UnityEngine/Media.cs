// Stands in for Unity's sprites, renderers, Animator and audio; it is not Unity. The console is the
// speaker: a source that plays prints the clip's path.
using System;

namespace UnityEngine
{
	public class Sprite : Object
	{
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Animator : Behaviour
	{
		public string state { get; private set; }

		public void Play (string stateName)
		{
			state = stateName;
		}
	}

	public class AudioClip : Object
	{
		internal string path;

		public float length { get; internal set; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		bool playing;
		float startTime;

		public bool isPlaying {
			get { return playing && clip != null && Player.time < startTime + clip.length; }
		}

		public void Play ()
		{
			if (clip == null) {
				return;
			}
			playing = true;
			startTime = Player.time;
			Console.WriteLine ("play " + (mute ? "(muted) " : "") + clip.path);
		}

		public void Stop ()
		{
			playing = false;
		}
	}
}
