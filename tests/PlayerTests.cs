/*
 * Plays the real build list through Program.Run and checks its screens, then reads the static
 * Engine state that the last run left behind. Each Play begins with Engine.Start, which clears the
 * scene. So a test can call Play several times, and each later call starts a fresh game. The
 * arguments choose the scene to load, and each input line becomes one screen. The helpers find
 * lines, bricks and text in that state.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

// Each job as a person plays it: the player's own build list, fed commands, its screens read back.
public class PlayerTests
{
	/// <summary>
	/// Each screen ends in a newline from Show, and WriteLine adds another, so every screen ends in
	/// a blank line. Splitting on "\n\n" gives one entry per command read. RemoveEmptyEntries drops
	/// the empty entry after the last screen, so the last screen has no trailing newline, and
	/// EndsWith can match its final line.
	/// </summary>
	static string[] Play (string input, params string[] args)
	{
		StringWriter output = new StringWriter ();
		Program.Run (args, new StringReader (input), output);
		return output.ToString ().Split ("\n\n", StringSplitOptions.RemoveEmptyEntries);
	}

	/// <summary>
	/// Single throws unless exactly one line starts with "shown:", so a bad screen fails here.
	/// </summary>
	static string Shown (string screen)
	{
		return screen.Split ('\n').Single (l => l.StartsWith ("shown:"));
	}

	/// <summary>
	/// The clones are read from Engine.objects in list order after the last Play, so index 0 is the
	/// first brick laid.
	/// </summary>
	static Vector3[] Bricks ()
	{
		return Engine.objects.Where (o => o.name == "ghost(Clone)").Select (o => o.transform.position).ToArray ();
	}

	/// <summary>
	/// CallerFilePath fills the argument at compile time with this source file's path, and the
	/// scripts folder is then found relative to the tests folder.
	/// </summary>
	static string Scripts ([CallerFilePath] string test = "")
	{
		return Path.Combine (Path.GetDirectoryName (test), "..", "src", "Assets", "Scripts");
	}

	/// <summary>
	/// This throws if the named object or its TextMesh is missing from the last run's scene.
	/// </summary>
	static string Text (string name)
	{
		return GameObject.Find (name).GetComponent<TextMesh> ().text;
	}

	[Fact]
	public void BootBuildsTheHiddenHudKeptAcrossLoadsAndLevel01sExitLoadsLevel2 ()
	{
		// No argument is given, so the run starts in scene 0. One frame is enough for the first
		// screen to show level 1. The Bli collision then gives level 2.
		string[] screens = Play ("1\nBli");
		Assert.StartsWith ("level 1\n", screens [0]);
		Assert.StartsWith ("level 2\n", screens [1]);
		Assert.False (Screen.showCursor);
		Assert.NotNull (GameObject.Find ("the_game").GetComponent<gamescript> ());
		// Find still finds these after two loads, which shows they were kept. Alpha 0 means
		// hidden.
		foreach (string name in new[] { "achievement_1", "achievement_2", "achievement_3", "achievement_4", "achievement_5", "achievement_6", "achievement_7", "achievement_8", "achievement_box" })
			Assert.Equal (0f, GameObject.Find (name).GetComponent<GUITexture> ().color.a);
		Assert.Equal (0f, GameObject.Find ("achievement_text").GetComponent<GUIText> ().font.material.color.a);
	}

	[Fact]
	public void ReadySignBlinksThenStaysHidden ()
	{
		// These counts are cumulative. The screens come after 19, 20, 40, 60, 200 and 400 frames.
		string[] screens = Play ("19\n1\n20\n20\n140\n200");
		Assert.Equal (new[] { true, false, true, false, true, false }, screens.Select (s => Shown (s).Contains ("ready")));
	}

	[Fact]
	public void ArrowsAndLettersSetVelocityAndDirNoKeyGivesDir5 ()
	{
		// The final "1" holds no key. Dir becomes 5, but the velocity keeps its last value of
		// (2.25, 0).
		string[] screens = Play ("UpArrow\nW\nDownArrow\nS\nLeftArrow\nA\nRightArrow\nD\n1");
		string[] expected = { "(0, 2.25), Dir 0", "(0, 2.25), Dir 0", "(0, -2.25), Dir 2", "(0, -2.25), Dir 2",
			"(-2.25, 0), Dir 3", "(-2.25, 0), Dir 3", "(2.25, 0), Dir 1", "(2.25, 0), Dir 1", "(2.25, 0), Dir 5" };
		for (int i = 0; i < expected.Length; i++)
			Assert.Contains ("Character: velocity " + expected [i] + ",", screens [i]);
	}

	[Fact]
	public void EatingDestroysAndCountsFruitsAndPacDotsWithTheirSounds ()
	{
		// The argument "2" starts in level 2. The second Bla finds nothing, because the first
		// collision destroyed it.
		string[] screens = Play ("Blo\nBla\nBla", "2");
		Assert.Contains ("plays wakawaka", screens [0]);
		Assert.Equal (99, Engine.objects.Count (o => o.name == "Blo"));
		Assert.Contains ("plays eatfruit", screens [1]);
		Assert.StartsWith ("there is no Bla here\n", screens [2]);
		Movement character = GameObject.Find ("Character").GetComponent<Movement> ();
		// Only the fruit is counted; the pac-dot is not.
		Assert.Equal (1, character.fruitseaten);
		Assert.Equal ("Bla", character.lastfruit);
	}

	[Fact]
	public void Level02FruitsDrawTheirGhostsOnceAndItsExitLoadsLevel3 ()
	{
		// Each fruit gets 150 frames, enough for a spawner laying one brick every 10 frames to
		// finish its 10 bricks.
		string[] screens = Play ("Bla\n150\nBlu\n150\nBla\n150", "2");
		Assert.EndsWith ("ghost bricks: 10", screens [1]);
		Assert.EndsWith ("ghost bricks: 20", screens [3]);
		Assert.StartsWith ("there is no Bla here\n", screens [4]);
		// Eating Bla a second time did nothing, so no new bricks were drawn.
		Assert.EndsWith ("ghost bricks: 20", screens [5]);
		Vector3[] bricks = Bricks ();
		// Both spawners start laying at the same origin.
		Assert.Equal (new[] { (1.75f, -6.35f), (1.75f, -6.35f) }, new[] { bricks [0], bricks [10] }.Select (b => (b.x, b.y)));
		Assert.StartsWith ("level 3\n", Play ("Bli", "2") [0]);
	}

	[Fact]
	public void Level04FruitsDrawTheirThreeGhostsAndItsExitLoadsLevel5 ()
	{
		string[] screens = Play ("Bla\n150\nBlu\n150\nBle\n150", "4");
		// Each fruit adds 12 bricks. The first brick of each spawner marks where that spawner
		// starts.
		Assert.Equal (new[] { "ghost bricks: 12", "ghost bricks: 24", "ghost bricks: 36" }, new[] { screens [1], screens [3], screens [5] }.Select (s => s.Split ('\n').Last ()));
		Vector3[] bricks = Bricks ();
		Assert.Equal (new[] { (-5.5f, -6.0f), (-5.5f, 1.4f), (-5.5f, 1.9f) }, new[] { bricks [0], bricks [12], bricks [24] }.Select (b => (b.x, b.y)));
		Assert.StartsWith ("level 5\n", Play ("Bli", "4") [0]);
	}

	[Fact]
	public void Level05FruitsTypeGDAndBoSAndItsExitLoadsLevel6 ()
	{
		// Each writer gets 300 frames to finish. The Bli screen is the fifth, at index 4.
		string[] screens = Play ("Blu\n300\nBle\n300\nBli", "5");
		Assert.Contains ("WriteGD: · @Gameforge\n· 2009-2014\n· mmo-rpg\n· mmo-strategy\u0008\n", screens [1]);
		Assert.Contains ("WriteBoS: · @MDH Munich\n· 2005-2008\n· design, graphics, code\u0008\n", screens [3]);
		Assert.StartsWith ("level 6\n", screens [4]);
	}

	[Fact]
	public void Level06FruitsTypeContactsBleRestartsAndBliQuits ()
	{
		// Run has returned, but the texts are still read from the scene it left.
		Play ("Bla\n300\nBlu\n300", "6");
		Assert.Equal ("0123 456 78 90\u0008", Text ("WritePhone"));
		Assert.Equal ("contact@portfolio.example\u0008", Text ("WriteEMail"));
		Assert.StartsWith ("level 1\n", Play ("Ble", "6") [0]);
		// Quit sets Engine.ended, so Run stops reading, "10" is never played, and only one screen
		// comes back.
		string[] screens = Play ("Bli\n10", "6");
		Assert.Single (screens);
		Assert.EndsWith ("the game has quit", screens [0]);
	}

	[Fact]
	public void EachAchievementFiresOnceWithItsTextBlinkingIconAndEarlierIcons ()
	{
		string[] commands = {
			"Blo 100", "60", "10", "300",
			"UpArrow", "DownArrow", "LeftArrow", "RightArrow", "60", "300",
			"Bli", "Blo 100", "Bla", "Blu", "Bli", "Blo 100", "60", "300",
			"Blu", "Bla", "Bli", "Blo 100", "Bla", "Blu", "Ble", "Bli", "Blo 100", "60", "300",
			"Blu", "Ble", "Bli", "60", "300",
			"Bla", "Blu", "Ble", "60", "300",
			"Bli", "Bla", "Blu", "Bli", "Blu", "60", "300" };
		string[] screens = Play (string.Join ("\n", commands.Concat (Enumerable.Repeat ("50", 250))));
		Assert.Contains ("achievement: eat 100 pac-dots\n", screens [1]);
		Assert.Contains ("achievement_1", Shown (screens [1]));
		// After 10 more frames, the newest icon is off in its blink.
		Assert.DoesNotContain ("achievement_1", Shown (screens [2]));
		Assert.Equal ("shown: ", Shown (screens [3]));
		// The screen at index 8 is the 60 frames after the four arrow keys. It shows the new icon
		// beside the one earned before.
		Assert.Contains ("achievement_1, achievement_4", Shown (screens [8]));
		string[] texts = screens.SelectMany (s => s.Split ('\n')).Where (l => l.StartsWith ("achievement: ")).Distinct ().ToArray ();
		// Distinct keeps the order in which the texts first appear. Substring(13) strips the
		// "achievement: " prefix.
		Assert.Equal (new[] { "eat 100 pac-dots", "move in all directions", "eat 300 pac-dots", "eat 500 pac-dots", "reach last level", "perform restart", "eat 15 fruits", "endure 5 minutes :)" }, texts.Select (t => t.Substring (13)));
		Assert.Contains (screens, s => Shown (s) == "shown: achievement_1, achievement_2, achievement_3, achievement_4, achievement_5, achievement_6, achievement_7, achievement_8, achievement_box");
		Assert.Equal ("shown: ", Shown (screens.Last ()));
		Assert.DoesNotContain ("achievement: ", screens.Last ());
	}

	[Fact]
	public void Level1FruitsDrawTwoGhostsAndTheThirdReloadsLevel1 ()
	{
		// The argument "7" is the Level1 scene. Blu draws 10 bricks and Bla adds 12.
		string[] screens = Play ("Blu\n150\nBla\n150", "7");
		Assert.EndsWith ("ghost bricks: 10", screens [1]);
		Assert.EndsWith ("ghost bricks: 22", screens [3]);
		Vector3[] bricks = Bricks ();
		Assert.Equal (new[] { (1.95f, 1.1f), (-4.15f, -5.9f) }, new[] { bricks [0], bricks [10] }.Select (b => (b.x, b.y)));
		// The third fruit, Ble, gives screen index 2.
		Assert.StartsWith ("level 1\n", Play ("Blu\nBla\nBle", "7") [2]);
		// the editor attaches a script only from the file of its class's name
		Assert.All (new[] { typeof (create_ghost), typeof (create_ghosts2) }, t => Assert.True (File.Exists (Path.Combine (Scripts (), t.Name + ".cs")), t.Name));
	}

	[Fact]
	public void Level2FruitTypesItsTextInFull ()
	{
		// 400 frames let the single writer type its whole text.
		Play ("Bla\n400", "8");
		Assert.Equal ("· good food\n· fishing\n· cooking\n· hanging out with friends\n· enjoying movies and sports\u0008", Text ("ShowTextObj"));
	}
}
