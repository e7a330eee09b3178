using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// The rules many jobs rest on, each through one real script on the stand-in's frame loop.
public class ScriptTests
{
	/// <summary>
	/// Each frame holds no key and has no collisions.
	/// </summary>
	static void Frames (int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame (null);
	}

	[Fact]
	public void SpawnerLaysOneBrickEvery10FramesColumnByColumnThenStops ()
	{
		create_ghosts_1_level2 spawner = null;
		Engine.Start (new Action[] { () => {
			spawner = new GameObject ("spawner").AddComponent<create_ghosts_1_level2> ();
			spawner.brick = new GameObject ("ghost").transform;
		} });
		// No bricks appear before swapBoolean, however many frames run.
		Frames (30);
		Assert.DoesNotContain (Engine.objects, o => o.name == "ghost(Clone)");
		spawner.swapBoolean ();
		Frames (9);
		Assert.DoesNotContain (Engine.objects, o => o.name == "ghost(Clone)");
		// The first brick comes on the tenth frame after swapBoolean.
		Frames (1);
		Assert.Single (Engine.objects, o => o.name == "ghost(Clone)");
		Frames (300);
		// y1 = {4, 3, 3}: columns 4, 3 and 3 bricks tall, at offset (1.75, -6.35) + column * 2.9 and row * 0.7
		int[][] cells = { new[] {0, 0}, new[] {0, 1}, new[] {0, 2}, new[] {0, 3}, new[] {1, 0}, new[] {1, 1}, new[] {1, 2}, new[] {2, 0}, new[] {2, 1}, new[] {2, 2} };
		// Rounding to two places absorbs float error from repeated adds. The cell list is in
		// column order, matching the order in which the clones are laid.
		Assert.Equal (cells.Select (c => (Math.Round (1.75 + c [0] * 2.9, 2), Math.Round (-6.35 + c [1] * 0.7, 2))),
			Engine.objects.Where (o => o.name == "ghost(Clone)").Select (o => (Math.Round (o.transform.position.x, 2), Math.Round (o.transform.position.y, 2))));
	}

	[Fact]
	public void WriterTypesOneCharacterEveryTextspeedFramesWithLineBreaksAndEndsMarked ()
	{
		WriteGDScript writer = null;
		TextMesh mesh = null;
		Engine.Start (new Action[] { () => {
			writer = new GameObject ("WriteGD").AddComponent<WriteGDScript> ();
			mesh = writer.gameObject.AddComponent<TextMesh> ();
		} });
		Frames (10);
		// The text stays null until swapBoolean.
		Assert.Null (mesh.text);
		writer.swapBoolean ();
		Frames (1);
		Assert.Equal ("·■", mesh.text);
		Frames (2);
		Assert.Equal ("·■", mesh.text);
		// One character every 3 frames: the first frame types "·", two frames pass, and the fourth
		// adds the space.
		Frames (1);
		Assert.Equal ("· ■", mesh.text);
		// 33 frames at 3 frames per character type the 11 characters "@Gameforge\n".
		Frames (33);
		Assert.Equal ("· @Gameforge\n■", mesh.text);
		Frames (300);
		Assert.Equal ("· @Gameforge\n· 2009-2014\n· mmo-rpg\n· mmo-strategy\u0008", mesh.text);
	}
}
