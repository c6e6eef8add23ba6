// The jobs of the game's scripts, driven through the example's scenes with typed commands.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Engine's scene is static and shared, so each test starts over through Program.Start or Play,
/// whose Load clears it; xUnit runs the tests of one class one after another, so they don't mix.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Program.Command ignores Engine.quit, which only Main's loop and the frames count check, so a
	/// click typed after a quit still runs its frame.
	/// </summary>
	static void Type (params string[] lines)
	{
		foreach (string line in lines)
			Program.Command (line);
	}
	
	// From the menu, the first button loads the game.
	static swordScript Play ()
	{
		Program.Start ();
		Type ("click 900 425");
		return GameObject.Find ("sword").GetComponent<swordScript> ();
	}
	
	// The mouse moves 1.62 left or right of the camera for a frame; a frame later the sword is there.
	static void SwordSideways (string mouseX)
	{
		// The 1.62 is 4.5 along the unit ray from the camera: x 400 gives the direction (-0.385,
		// 0, 1), whose x normalizes to -0.359, and -0.359 × 4.5 = -1.62. In the second frame the
		// sword, updated first, takes the target's place and the camera moves onto it, so with the
		// mouse back at the centre the target stays put.
		Type ("mouse " + mouseX + " 360", "frames 1", "mouse 640 360", "frames 1");
	}
	
	static float[] ChunksX ()
	{
		return Enumerable.Range (1, 8).Select (i => GameObject.Find ("Chunk_" + i).transform.position.x).ToArray ();
	}
	
	// A copy of a chunk, as LevelMovement's LaunchNextLevel makes it.
	static GameObject CopyOf (int chunk, float x)
	{
		// Instantiate copies the chunk's components, so the copy scrolls like the chunk and can
		// launch copies of its own.
		GameObject copy = (GameObject)UnityEngine.Object.Instantiate (GameObject.Find ("Chunk_" + chunk), new Vector3 (x, 0f, 0f), Quaternion.identity);
		copy.name = "Copy";
		return copy;
	}
	
	static int Copies ()
	{
		return Engine.objects.Count (o => o.name == "Copy");
	}
	
	// A copy of each chunk one step before its way's end leaves, one on screen stays.
	static GameObject[] CopiesLeaveAtTheEnd (float endOfChunk1, float end, float onScreen)
	{
		// Moving right, 114.99 + 0.05 reaches Chunk_1's 115 and 35.99 plus a step of 0.02 or 0.5
		// passes the others' 36 in one frame; moving left, -10.7 less a step passes -10.71.
		GameObject[] last = Enumerable.Range (1, 8).Select (i => CopyOf (i, i == 1 ? endOfChunk1 : end)).ToArray ();
		GameObject[] shown = Enumerable.Range (1, 8).Select (i => CopyOf (i, onScreen)).ToArray ();
		Type ("frames 1");
		Assert.All (last, c => Assert.DoesNotContain (c, Engine.objects));
		Assert.All (shown, c => Assert.Contains (c, Engine.objects));
		return shown;
	}
	
	// Steps of 0.02 from 3.7 end at 3.74 and 3.76, steps of 0.5 from -15 at 3.5 and 4, about the
	// spawn point 3.75: Chunk_2 to Chunk_8 launch one level copy each, at -15.
	static void LevelsLaunchOnce ()
	{
		for (int i = 2; i <= 8; i++)
			GameObject.Find ("Chunk_" + i).transform.position = new Vector3 (i < 8 ? 3.7f : -15f, 0f, 0f);
		// Only copies below x -10 count, so copies made elsewhere in the test leave the count
		// alone; those launched at -15 move 40 × 0.02 = 0.8 in these frames and stay below it.
		int copies = Engine.objects.Count (o => o.name == "Copy" && o.transform.position.x < -10f);
		// 40 frames take Chunk_2 to Chunk_7 from 3.7 to 4.5 and Chunk_8 from -15 to 5, each past
		// 3.75 just once.
		Type ("frames 40");
		Assert.Equal (copies + 7, Engine.objects.Count (o => o.name == "Copy" && o.transform.position.x < -10f));
	}
	
	[Fact]
	public void MenuButtonsLoadTheGameAndTheInstructionsWhoseButtonLoadsTheMenu ()
	{
		Play ();
		Assert.NotNull (GameObject.Find ("sword"));
		// Play left the game loaded; Start goes back to the menu.
		Program.Start ();
		Type ("click 560 450");
		Assert.NotNull (GameObject.Find ("Instructions"));
		Type ("click 378 517");
		Assert.NotNull (GameObject.Find ("Menu"));
	}
	
	[Fact]
	public void SkinnedPlayButtonPrintsPressed ()
	{
		// The script's print reaches Console through Debug.Log, so the output is caught here; it
		// is put back before the asserts, so a failing assert leaves it restored.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		Program.Start ();
		// 140, 80 is the centre of the 200 by 80 rect at 40, 40 that Menu gives UserInterface.
		Type ("click 140 80");
		Console.SetOut (console);
		Assert.Contains ("pressed", output.ToString ());
		Assert.Contains (Engine.drawn, d => d.content == "texture playButton style PlayButton");
	}
	
	[Fact]
	public void TargetFollowsTheMouseRayAndTheSwordAndCameraFollowTheTarget ()
	{
		Play ();
		Type ("mouse 960 540", "frames 1");
		Vector3 target = GameObject.Find ("Swordtarget").transform.position;
		// From the camera at (0, 0, -10), pixel (960, 540) gives the direction (0.513, 0.289, 1)
		// of length 1.160, so 4.5 along it x = 0.442 × 4.5 = 1.990 and y = 0.249 × 4.5 = 1.119.
		Assert.Equal (1.990f, target.x, 3);
		Assert.Equal (1.119f, target.y, 3);
		// The sword's Update runs first and the camera's before the target's, so in this frame
		// both take the point the target reached in the last one.
		Type ("frames 1");
		Assert.Equal (target.x, GameObject.Find ("sword").transform.position.x, 4);
		Assert.Equal (target.y, GameObject.Find ("sword").transform.position.y, 4);
		Assert.Equal (target.x, GameObject.Find ("Main Camera").transform.position.x, 4);
	}
	
	[Fact]
	public void Chunk1ScrollsAndLaunchesACopyAtItsFarEnd ()
	{
		Play ();
		Transform chunk = GameObject.Find ("Chunk_1").transform;
		Vector3 locator = GameObject.Find ("InstantiateLocator").transform.position;
		GameObject copy = null;
		// At 0.05 a frame GameObject1 goes from -12.5 toward the locator at -10.01 and comes
		// within 2 of it after 10 frames, at -12.0.
		for (int frame = 0; copy == null && frame < 100; frame++)
		{
			float x = chunk.position.x;
			Type ("frames 1");
			Assert.Equal (x + 0.05f, chunk.position.x, 4);
			copy = Engine.objects.Find (o => o.name == "Copy" && o.transform.FindChild ("GameObject1") != null);
			Assert.Equal (Vector3.Distance (chunk.FindChild ("GameObject1").position, locator) <= 2f, copy != null);
		}
		// The copy continues the chunk end to end, 25 further on.
		Assert.Equal (0f, Vector3.Distance (copy.transform.FindChild ("GameObject1").position, chunk.FindChild ("GameObject2").position), 4);
		
		// A copy of Chunk_1 made after it has launched launches its own.
		int copies = Copies ();
		CopyOf (1, chunk.position.x);
		Type ("frames 1");
		// The 2 counts the copy made here and the one it launches, since its GameObject1 is still
		// within 2 of the locator.
		Assert.Equal (copies + 2, Copies ());
	}
	
	// Copies end their way at 115 for Chunk_1's script and 36 for the others moving right, and at
	// -10.71 moving left, until a good judgement turns them right again.
	[Fact]
	public void CopiesLeaveWhereTheirWayEndsInEitherDirection ()
	{
		swordScript sword = Play ();
		CopiesLeaveAtTheEnd (114.99f, 35.99f, 20f);
		sword.JudgedBad ();
		Type ("frames 1");
		// After JudgedGood these copies at 25.7 turn right without leaving, and the way right ends
		// at 115 and 36 again.
		GameObject[] shown = CopiesLeaveAtTheEnd (-10.7f, -10.7f, 25.7f);
		sword.JudgedGood ();
		Type ("frames 1");
		Assert.All (shown, c => Assert.Contains (c, Engine.objects));
		CopiesLeaveAtTheEnd (114.99f, 35.99f, 20f);
	}
	
	[Fact]
	public void ChunksLaunchOnceWhenTheirStepReachesTheSpawnPoint ()
	{
		swordScript sword = Play ();
		LevelsLaunchOnce ();
		
		// Moving left, Chunk_1's GameObject1 steps 0.025 past the locator, the others step past the
		// spawn point 6.95 from 6.96 to 6.94 or, for Chunk_8, from 7 to 6.5.
		sword.JudgedBad ();
		Type ("frames 1");
		for (int i = 1; i <= 8; i++)
			GameObject.Find ("Chunk_" + i).transform.position = new Vector3 (i == 1 ? 3.015f : i < 8 ? 6.96f : 12f, 0f, 0f);
		int copies = Copies ();
		// The 8 is one copy from each chunk, Chunk_1's included.
		Type ("frames 15");
		Assert.Equal (copies + 8, Copies ());
		
		sword.JudgedGood ();
		Type ("frames 1");
		LevelsLaunchOnce ();
	}
	
	[Fact]
	public void SwordOnTheFloorSpawnsOnceAndTheFloorTurnsSolid ()
	{
		Play ();
		// At mouse y 100 the sword comes down into the floor row; tiles 0.5 apart and 0.4 wide
		// overlap the 0.2-wide sword only when x differs by less than 0.3, so just the tile at x 0
		// is touched and turns solid.
		Type ("mouse 640 100", "frames 2");
		Assert.Equal (GameObject.Find ("goodSpawn").transform.position, GameObject.FindGameObjectWithTag ("NeutralEnemy").transform.position);
		Assert.Single (Engine.objects, o => o.tag == "floor" && !o.collider.isTrigger);
		// Lowering the sword onto the now solid tile again must spawn no second character.
		Type ("mouse 640 360", "frames 2", "mouse 640 100", "frames 2");
		Assert.Single (Engine.objects, o => o.tag.EndsWith ("Enemy"));
	}
	
	[Fact]
	public void CharactersWalkHideTheSwordAndLeaveHalfASecondAfterTheObstacle ()
	{
		swordScript sword = Play ();
		sword.TotalMeter = 1;
		// Meter 1 makes makeNpc spawn a GoodEnemy and -1 a BadEnemy, from x 0.25 and -0.25; the
		// 0.24 and -0.24 below show each walking 0.01 a frame toward the centre.
		sword.makeNpc ();
		sword.TotalMeter = -1;
		sword.makeNpc ();
		Transform good = GameObject.FindGameObjectWithTag ("GoodEnemy").transform;
		Transform bad = GameObject.FindGameObjectWithTag ("BadEnemy").transform;
		Type ("frames 1");
		Assert.Equal (0.24f, good.position.x, 4);
		Assert.Equal (-0.24f, bad.position.x, 4);
		Type ("mouse 640 500", "frames 2");
		Assert.False (sword.renderer.enabled);
		
		Type ("mouse 640 360", "frames 2");
		sword.TotalMeter = 1;
		sword.makeNpc ();
		// The walker meets the obstacle's box, centred at -1.5, once x < -1.5 + (0.45 + 0.4) / 2 =
		// -1.075, so from 0.25 after 1.325 / 0.01 = 132.5, that is 133 frames.
		GameObject walker = GameObject.FindGameObjectWithTag ("GoodEnemy");
		// It reaches the obstacle after 133 frames, and 30 frames make half a second.
		Type ("frames 150");
		Assert.Contains (walker, Engine.objects);
		Type ("frames 30");
		Assert.DoesNotContain (walker, Engine.objects);
	}
	
	[Theory]
	[InlineData (0, "NeutralEnemy", -1)]
	[InlineData (1, "GoodEnemy", 0)]
	[InlineData (-1, "BadEnemy", 0)]
	public void CuttingACharacterMovesTheMeterAndRemovesIt (int meter, string tag, int after)
	{
		swordScript sword = Play ();
		sword.TotalMeter = meter;
		// Down at y 100 the sword spawns a character by the meter, up at y 500 it cuts it: a
		// neutral takes one off the meter, a good or bad one brings it back to 0.
		Type ("mouse 640 100", "frames 2");
		Assert.NotNull (GameObject.FindGameObjectWithTag (tag));
		Type ("mouse 640 500", "frames 2");
		Assert.Equal (after, sword.TotalMeter);
		Assert.Null (GameObject.FindGameObjectWithTag (tag));
	}
	
	[Theory]
	[InlineData (3, "number13", "goodBackground")]
	[InlineData (0, "number10", "neutralBackground")]
	[InlineData (-2, "number2", "badBackground")]
	public void MeterDisplayFollowsTheMeter (int meter, string number, string background)
	{
		Play ().TotalMeter = meter;
		// The number shown is number(meter + 10), 3 giving number13 and -2 number2, and the heart
		// sits 5 pixels per point from 429, at 444 for meter 3.
		Type ("frames 1");
		Assert.Equal (number, GameObject.Find ("meter").GetComponent<GUITexture> ().texture.name);
		Assert.Equal (background, GameObject.Find ("background").renderer.material.name);
		Assert.Contains (Engine.drawn, d => d.content == "texture heart" && d.rect.x == 429 + 5 * meter);
	}
	
	[Theory]
	[InlineData (0, "jGood")]
	[InlineData (-1, "jBad")]
	public void HittingTheObstacleLosesALifeAndJudgesByTheMeter (int meter, string judgement)
	{
		swordScript sword = Play ();
		sword.TotalMeter = meter;
		// At x -1.62 the sword is 0.12 from the obstacle at -1.5, inside the 0.1 + 0.225 = 0.325
		// that their half-widths allow.
		SwordSideways ("400");
		Assert.True (sword.lifeLost);
		Assert.True (GameObject.Find (judgement).renderer.enabled);
		Assert.Equal (meter >= 0, sword.bGood);
		Assert.Equal (meter >= 0 ? 0f : 180f, sword.transform.eulerAngles.y);
		Type ("click 425 150");
		Assert.True (Engine.quit);
		Type ("click 150 150");
		Assert.False (sword.lifeLost);
		Assert.False (GameObject.Find (judgement).renderer.enabled);
	}
	
	[Fact]
	public void ChunksStopWhileALifeIsLostAndRunLeftAfterABadJudgement ()
	{
		Play ().TotalMeter = -1;
		SwordSideways ("400");
		float[] stopped = ChunksX ();
		Type ("frames 5");
		Assert.Equal (stopped, ChunksX ());
		// With a life lost the chunks hold still; the resume click's frame and the next run them
		// left, since meter -1 made the judgement bad.
		Type ("click 150 150", "frames 1");
		float[] moved = ChunksX ();
		Assert.All (Enumerable.Range (0, 8), i => Assert.True (moved[i] < stopped[i]));
	}
	
	[Fact]
	public void SwordOnABoneMakesEveryBoneLimp ()
	{
		Play ();
		// At x 1.62 the sword is 0.12 from the bones at 1.5, inside their half-widths' 0.25;
		// neither box is a trigger, so the contact comes as OnCollisionEnter.
		SwordSideways ("880");
		Assert.All (GameObject.Find ("maid 1").GetComponentsInChildren (typeof(Rigidbody)), b => Assert.False (((Rigidbody)b).isKinematic));
	}
}
