// Stand-in for the Unity engine (Unity cannot be had here): objects, their components and the scene they live in.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's objects and components, with every live GameObject kept in Engine.objects,
	/// the one list that Find, Destroy and the frame loop share.
	/// </summary>
	public class Object
	{
		public string name { get; set; }

		// Clones the original's object into the scene and gives back the clone's component of the original's type.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Unlike Unity, this stub ignores the rotation and copies components shallowly.
			GameObject source = ((Component)original).gameObject;
			GameObject clone = new GameObject (source.name + "(Clone)");
			foreach (Component component in source.components)
				if (!(component is Transform))
					clone.Add ((Component)component.MemberwiseClone ());
			clone.transform.position = position;
			return clone.GetComponent (original.GetType ());
		}

		public static void Destroy (Object obj)
		{
			// A component passed here stays, unlike Unity, which removes it.
			Engine.objects.Remove (obj as GameObject);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale;
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		public Transform transform { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return (T)Add (new T ());
		}

		internal Component Add (Component component)
		{
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof (T));
		}

		public Component GetComponent (Type type)
		{
			return components.Find (type.IsInstanceOfType);
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.Find (o => o.name == name);
		}

		public void SendMessage (string methodName, object value)
		{
			foreach (Component component in components.ToArray ())
				Engine.Call (component, methodName, value);
		}
	}
}
