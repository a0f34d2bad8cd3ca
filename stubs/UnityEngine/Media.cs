// Stand-in for the Unity engine, not the engine: art and sound are blank placeholders named after their
// path or field, a played sound is printed, and animation keeps only which clip plays and its settings.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance)
		{
			// Any path gives a new Texture2D named after it, unlike Unity, which returns null for
			// a missing asset.
			return new Texture2D { name = path };
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool mute;

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Console.WriteLine("[sound] " + gameObject.name + " plays " + (clip ? clip.name : "no clip")
				+ (silent || AudioListener.volume == 0 ? " (silent)" : ""));
		}

		public bool silent { get { return !enabled || mute || volume == 0; } }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public enum WrapMode
	{
		Default = 0, Once = 1
	}

	public class AnimationClip : Object
	{
	}

	public class AnimationState
	{
		public WrapMode wrapMode;
		public int layer;
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string playing { get; private set; }

		public AnimationState this[string name] { get { return states.TryGetValue(name, out AnimationState s) ? s : null; } }

		public void AddClip(AnimationClip clip, string newName)
		{
			states[newName] = new AnimationState();
		}

		public bool Play(string animation)
		{
			if (!states.ContainsKey(animation))
				return false;
			playing = animation;
			return true;
		}

		public void Stop()
		{
			playing = null;
		}

		public bool IsPlaying(string name)
		{
			return playing == name;
		}
	}

	public class Animator : Behaviour
	{
		public readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string name, float value, float dampTime, float deltaTime)
		{
			// Sets the value at once and ignores both times, unlike Unity, which eases toward it
			// over the damp time.
			floats[name] = value;
		}

		public float GetFloat(string name)
		{
			return floats.TryGetValue(name, out float value) ? value : 0;
		}
	}

	public class TextMesh : Component
	{
	}

	// Moves its transform straight toward the destination, at its speed, once Resume is called.
	public class NavMeshAgent : Behaviour
	{
		public Vector3 destination;
		public float speed = 3.5f;
		bool moving;

		public void Resume()
		{
			moving = true;
		}

		void Update()
		{
			Vector3 toGo = destination - transform.position;
			float step = speed * Time.deltaTime;
			if (moving)
				transform.position = toGo.magnitude <= step ? destination : transform.position + toGo.normalized * step;
		}
	}
}
