// Stand-in for the Unity engine (Unity cannot be had here): the components the scripts use, keeping what is set on them; no rendering, physics or sound.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUITexture : Behaviour
	{
		public Color color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
	}

	public class GUIText : Behaviour
	{
		public string text;
		public Vector2 pixelOffset;
		public Font font = new Font ();
	}

	public class TextMesh : Component
	{
		public string text;
		public Font font = new Font ();
	}

	public class Font : Object
	{
		public Material material = new Material ();
	}

	public class Material : Object
	{
		public Color color = new Color (1f, 1f, 1f, 1f);
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			// isPlaying stays true here until Stop; in Unity it also turns false by itself when a
			// non-looping clip finishes.
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public void SetInteger (string name, int value)
		{
			values [name] = value;
		}

		public int GetInteger (string name)
		{
			return values.GetValueOrDefault (name);
		}
	}

	public class Collision2D
	{
		public GameObject gameObject { get; set; }
	}
}
