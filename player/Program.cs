// The host's part of the game, in place of Unity's player: the build list of scenes, keys and collisions typed on standard input, the screen printed as text.
using System;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program
{
	// The build list: for each scene, only the objects the scripts find or touch by name, with their components.
	public static readonly Action[] levels = {
		Boot,
		() => Maze<Level01> ("Bli"),
		() => {
			Put<create_ghosts_1_level2> ("level02_ghosts1").brick = Ghost ();
			Put<create_ghosts_2_level2> ("level02_ghosts2").brick = Ghost ();
			Maze<Level02> ("Bla", "Blu", "Bli");
		},
		() => {
			Writer<WriteLikesScript> ("WriteLikes");
			Writer<WriteHobbiesScript> ("WriteHobbies");
			Maze<Level03> ("Blu", "Bla", "Bli");
		},
		() => {
			Put<create_ghosts_1_level4> ("Level04_ghosts1").brick = Ghost ();
			Put<create_ghosts_2_level4> ("Level04_ghosts2").brick = Ghost ();
			Put<create_ghosts_3_level4> ("Level04_ghosts3").brick = Ghost ();
			Maze<Level04> ("Bla", "Blu", "Ble", "Bli");
		},
		() => {
			Writer<WriteGDScript> ("WriteGD");
			Writer<WriteBoSScript> ("WriteBoS");
			Maze<Level05> ("Blu", "Ble", "Bli");
		},
		() => {
			Writer<WriteEMailScript> ("WriteEMail");
			Writer<WritePhoneScript> ("WritePhone");
			Maze<Level06> ("Bla", "Blu", "Ble", "Bli");
		},
		() => {
			Put<create_ghost> ("makeGhosts").brick = Ghost ();
			Put<create_ghosts2> ("makeGhosts2").brick = Ghost ();
			Level<Level1> ("Blu", "Bla", "Ble");
		},
		() => {
			Writer<ShowTexts> ("ShowTextObj");
			Level<Level2> ("Bla");
		},
	};

	public static void Main (string[] args)
	{
		Run (args, Console.In, Console.Out);
	}

	// Loads scene 0, then the scene asked for, and plays the commands read until the game quits or the input ends.
	public static void Run (string[] args, TextReader input, TextWriter output)
	{
		Engine.Start (levels);
		Engine.Frame (null);
		if (args.Length > 0)
			Engine.Load (int.Parse (args [0]));
		string line;
		while (!Engine.ended && (line = input.ReadLine ()) != null)
			output.WriteLine (Command (line) + Show ());
	}

	// A key held for some frames, some frames with no key held, or the Character running into an object some times.
	static string Command (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		int count = 1, frames;
		KeyCode key;
		if (words.Length == 0)
			return "";
		if (words.Length > 1 && !int.TryParse (words [1], out count))
			return "not a count: " + words [1] + "\n";
		if (int.TryParse (words [0], out frames))
			for (int i = 0; i < frames; i++)
				Engine.Frame (null);
		else if (Enum.TryParse (words [0], out key))
			for (int i = 0; i < count; i++)
				Engine.Frame (null, key);
		else
			for (int i = 0; i < count; i++) {
				GameObject target = GameObject.Find (words [0]);
				if (target == null)
					return "there is no " + words [0] + " here\n";
				Engine.Frame (() => GameObject.Find ("Character").SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = target }));
			}
		return "";
	}

	static string Show ()
	{
		StringBuilder screen = new StringBuilder ("level " + Application.loadedLevel + "\n");
		GameObject character = GameObject.Find ("Character");
		if (character != null) {
			Vector2 velocity = character.GetComponent<Rigidbody2D> ().velocity;
			AudioSource audio = character.GetComponent<AudioSource> ();
			screen.AppendLine ("Character: velocity (" + velocity.x + ", " + velocity.y + "), Dir " + character.GetComponent<Animator> ().GetInteger ("Dir")
				+ ", plays " + (audio.isPlaying ? audio.clip.name : "nothing"));
		}
		foreach (TextMesh text in Engine.objects.Select (o => o.GetComponent<TextMesh> ()).Where (t => t != null))
			screen.AppendLine (text.gameObject.name + ": " + text.text);
		GUIText achievement = GameObject.Find ("achievement_text").GetComponent<GUIText> ();
		if (achievement.font.material.color.a > 0)
			screen.AppendLine ("achievement: " + achievement.text);
		screen.AppendLine ("shown: " + string.Join (", ", Engine.objects.Select (o => o.GetComponent<GUITexture> ()).Where (t => t != null && t.color.a > 0).Select (t => t.gameObject.name)));
		screen.AppendLine ("ghost bricks: " + Engine.objects.Count (o => o.name.EndsWith ("(Clone)")));
		if (Engine.ended)
			screen.AppendLine ("the game has quit");
		return screen.ToString ();
	}

	static void Boot ()
	{
		Put<gamescript> ("the_game");
		Icon<achieve_1_script> ("achievement_1");
		Icon<achieve_2_script> ("achievement_2");
		Icon<achieve_3_script> ("achievement_3");
		Icon<achieve_4_script> ("achievement_4");
		Icon<achieve_5_script> ("achievement_5");
		Icon<achieve_6_script> ("achievement_6");
		Icon<achieve_7_script> ("achievement_7");
		Icon<achieve_8_script> ("achievement_8");
		Icon<achieve_back_script> ("achievement_box");
		Put<achieve_text_script> ("achievement_text").gameObject.AddComponent<GUIText> ();
		Put<Level00> ("Level00");
	}

	// A level of the maze: the READY sign and 100 pac-dots beside the rest of a level.
	static void Maze<T> (params string[] fruits) where T : Component, new()
	{
		Icon<ready_script> ("ready");
		for (int i = 0; i < 100; i++)
			new GameObject ("Blo");
		Level<T> (fruits);
	}

	// A level: the Character, the fruits and the level's script.
	static void Level<T> (params string[] fruits) where T : Component, new()
	{
		GameObject character = new GameObject ("Character");
		Movement movement = character.AddComponent<Movement> ();
		movement.eatfruit = new AudioClip { name = "eatfruit" };
		movement.wakawaka = new AudioClip { name = "wakawaka" };
		character.AddComponent<Rigidbody2D> ();
		character.AddComponent<Animator> ();
		character.AddComponent<AudioSource> ();
		foreach (string fruit in fruits)
			new GameObject (fruit);
		Put<T> ("level");
	}

	static T Put<T> (string name) where T : Component, new()
	{
		return new GameObject (name).AddComponent<T> ();
	}

	static void Icon<T> (string name) where T : Component, new()
	{
		Put<T> (name).gameObject.AddComponent<GUITexture> ();
	}

	static void Writer<T> (string name) where T : Component, new()
	{
		Put<T> (name).gameObject.AddComponent<TextMesh> ();
	}

	// A blank ghost prefab, the brick a spawner clones.
	static Transform Ghost ()
	{
		return new GameObject ("ghost").transform;
	}
}
