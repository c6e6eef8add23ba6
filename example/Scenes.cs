// The scenes that the example host builds for the game's scripts, with the values that the
// engine's inspector would give them; art is named and empty.
using UnityEngine;

public static partial class Program
{
	static void Load (int level)
	{
		Engine.Clear ();
		if (level == 0)
			Menu ();
		else if (level == 2)
			Instructions ();
		else if (level == 3)
			Game ();
		// The scene's first frame, so that what it draws can be shown.
		Engine.Frame (null);
	}
	
	static void Menu ()
	{
		GameObject menu = new GameObject ("Menu");
		PlayButton play = menu.AddComponent<PlayButton> ();
		play.myStyle = new GUIStyle { name = "PlayButton" };
		UserInterface ui = menu.AddComponent<UserInterface> ();
		ui.customSkin = new GUISkin { customStyles = new[] { play.myStyle } };
		ui.playButton = new Texture2D { name = "playButton" };
		ui.startX = 40f;
		ui.startY = 40f;
		ui.sizeX = 200f;
		ui.sizeY = 80f;
	}
	
	static void Instructions ()
	{
		new GameObject ("Instructions").AddComponent<GUIInstruct> ().myGuiStyle = new GUIStyle { name = "BackButton" };
	}
	
	// Seen from the camera at z -10 with the mouse at the centre, the sword stands at 0,0; the
	// floor lies below it, the characters spawn above it, the obstacle and the maid stand to
	// either side. The mouse at x 710 or 570 for a frame moves the sword 0.5 right or left.
	static void Game ()
	{
		// The sword comes first, so that its Update runs before the chunks'.
		GameObject sword = Box ("sword", "sword", 0f, 0f, 0.2f, 1f, false);
		sword.AddComponent<Renderer> ().material = new Material { name = "sword" };
		swordScript rules = sword.AddComponent<swordScript> ();
		sword.AddComponent<Collide_Ragdoll> ();
		
		// The camera's Update runs before the target's, so the view settles where the mouse
		// leaves the target.
		GameObject camera = Thing ("Main Camera", 0f, 0f, -10f, "MainCamera");
		camera.AddComponent<Camera> ();
		GameObject target = Thing ("Swordtarget", 0f, 0f, 0f);
		target.AddComponent<ScreenToWorld> ();
		target.AddComponent<NewBehaviourScript> ().sword = sword.transform;
		camera.AddComponent<CameraControl> ().target = target.transform;
		
		// Chunk_2 to Chunk_7 reach their spawn point, x 3.75, after 50 frames; Chunk_8 after 20.
		Chunk ("Chunk_1", 0f).AddComponent<LevelMovement> ();
		Chunk ("Chunk_2", 2.75f).AddComponent<LevelMovement2> ();
		Chunk ("Chunk_3", 2.75f).AddComponent<LevelMovement3> ();
		Chunk ("Chunk_4", 2.75f).AddComponent<LevelMovement4> ();
		Chunk ("Chunk_5", 2.75f).AddComponent<LevelMovement5> ();
		Chunk ("Chunk_6", 2.75f).AddComponent<LevelMovement6> ();
		Chunk ("Chunk_7", 2.75f).AddComponent<LevelMovement7> ();
		Chunk ("Chunk_8", -6.25f).AddComponent<LevelMovement8> ();
		Thing ("InstantiateLocator", -10.01f, 0f, 0f);
		// The levels that Chunk_2 to Chunk_8 copy: LevelMovement2 reads the sword itself, so it
		// scrolls their copies.
		for (int i = 1; i <= 7; i++)
			Thing ("lvl_0" + i, 0f, -20f, 0f).AddComponent<LevelMovement2> ();
		
		// A row of floor tiles 0.5 apart, each to spawn one character.
		for (int i = -2; i <= 2; i++)
			Box ("floor", "floor", i * 0.5f, -2.5f, 0.4f, 1f, true);
		Box ("obstacle", "obstacle", -1.5f, 0f, 0.45f, 3f, true);
		rules.goodSpawnPosition = Thing ("goodSpawn", 0.25f, 1f, 0f).transform;
		rules.badSpawnPosition = Thing ("badSpawn", -0.25f, 1f, 0f).transform;
		rules.goodGuy = Prefab ("GoodGuy", "GoodEnemy").AddComponent<NPCGood> ().transform;
		rules.badGuy = Prefab ("BadGuy", "BadEnemy").AddComponent<NPCBad> ().transform;
		rules.neuGuy = Prefab ("NeutralGuy", "NeutralEnemy").transform;
		
		rules.jGood = Thing ("jGood", 0f, 0f, 5f);
		rules.jGood.AddComponent<Renderer> ().enabled = false;
		rules.jGood.renderer.material = new Material { name = "judgedGood" };
		rules.jBad = Thing ("jBad", 0f, 0f, 5f);
		rules.jBad.AddComponent<Renderer> ().enabled = false;
		rules.jBad.renderer.material = new Material { name = "judgedBad" };
		
		GameObject background = Thing ("background", 0f, 0f, 20f);
		background.AddComponent<Renderer> ();
		BackgroundChanger changer = background.AddComponent<BackgroundChanger> ();
		changer.goodBackground = new Material { name = "goodBackground" };
		changer.neutralBackground = new Material { name = "neutralBackground" };
		changer.badBackground = new Material { name = "badBackground" };
		
		GameObject meter = Thing ("meter", 0f, 0f, 0f);
		NumbersForMeter numbers = meter.AddComponent<NumbersForMeter> ();
		numbers.displaid = meter.AddComponent<GUITexture> ();
		numbers.numbers = new Texture2D[20];
		for (int i = 0; i < 20; i++)
			numbers.numbers[i] = new Texture2D { name = "number" + i };
		customCursor cursor = meter.AddComponent<customCursor> ();
		cursor.meter = new Texture2D { name = "meter" };
		cursor.heart = new Texture2D { name = "heart" };
		
		GameObject maid = Thing ("maid 1", 1.5f, 0f, 0f);
		maid.AddComponent<Ragdoll_Script> ();
		Bone (maid, "Head", 0f, 0.4f);
		Bone (maid, "Hips", -0.6f, 0.6f);
	}
	
	static GameObject Thing (string name, float x, float y, float z, string tag = "Untagged")
	{
		GameObject o = new GameObject (name);
		o.tag = tag;
		o.transform.position = new Vector3 (x, y, z);
		return o;
	}
	
	static GameObject Box (string name, string tag, float x, float y, float width, float height, bool trigger)
	{
		GameObject o = Thing (name, x, y, 0f, tag);
		o.transform.localScale = new Vector3 (width, height, 1f);
		o.AddComponent<Collider> ().isTrigger = trigger;
		return o;
	}
	
	// A chunk with its two ends, GameObject1 and GameObject2, 25 apart.
	static GameObject Chunk (string name, float x)
	{
		GameObject chunk = Thing (name, x, 0f, 0f);
		Thing ("GameObject1", x - 12.5f, 0f, 0f).transform.parent = chunk.transform;
		Thing ("GameObject2", x + 12.5f, 0f, 0f).transform.parent = chunk.transform;
		return chunk;
	}
	
	// A character for the sword to spawn: not in the scene until it is instantiated.
	static GameObject Prefab (string name, string tag)
	{
		GameObject o = Box (name, tag, 0f, 0f, 0.4f, 0.8f, true);
		Engine.objects.Remove (o);
		return o;
	}
	
	static void Bone (GameObject maid, string name, float y, float height)
	{
		GameObject bone = Box (name, "ragdollBones", 1.5f, y, 0.3f, height, false);
		bone.AddComponent<Rigidbody> ().isKinematic = true;
		bone.transform.parent = maid.transform;
	}
}
