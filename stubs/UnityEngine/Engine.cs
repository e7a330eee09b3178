// Stand-in for the Unity engine's runtime: the loaded scene, the build list of scenes and the frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject> ();
		public static bool ended;
		internal static int pending = -1;
		static Action[] levels;
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();

		// Starts the game anew with this build list and loads its scene 0.
		public static void Start (Action[] buildList)
		{
			levels = buildList;
			objects.Clear ();
			started.Clear ();
			ended = false;
			pending = -1;
			Screen.showCursor = true;
			Load (0);
		}

		// Every object not kept goes, then scene n is built and told it was loaded.
		public static void Load (int level)
		{
			objects.RemoveAll (o => !o.kept);
			Application.loadedLevel = level;
			levels [level] ();
			Send ("OnLevelWasLoaded", level);
		}

		// One frame of 0.02 s with these keys held; collisions come in the physics step after FixedUpdate.
		public static void Frame (Action collisions, params KeyCode[] keys)
		{
			Input.held = keys;
			foreach (MonoBehaviour behaviour in Behaviours ())
				if (started.Add (behaviour))
					Call (behaviour, "Start");
			Send ("FixedUpdate");
			if (collisions != null)
				collisions ();
			Send ("Update");
			Send ("OnGUI");
			int level = pending;
			pending = -1;
			if (level >= 0)
				Load (level);
		}

		static void Send (string method, params object[] args)
		{
			foreach (MonoBehaviour behaviour in Behaviours ())
				Call (behaviour, method, args);
		}

		static List<MonoBehaviour> Behaviours ()
		{
			return objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
		}

		internal static void Call (Component target, string method, params object[] args)
		{
			MethodInfo info = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null)
				info.Invoke (target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel (int index)
		{
			Engine.pending = index;
		}

		public static void Quit ()
		{
			Engine.ended = true;
		}
	}

	public enum KeyCode
	{
		UpArrow, DownArrow, LeftArrow, RightArrow, W, A, S, D
	}

	public static class Input
	{
		internal static KeyCode[] held = new KeyCode[0];

		public static bool GetKey (KeyCode key)
		{
			return held.Contains (key);
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Screen
	{
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
		public static bool showCursor { get; set; } = true;
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.Error.WriteLine (message);
		}
	}
}
