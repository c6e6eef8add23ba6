/*
 * Holds the round state (TotalMeter, lifeLost, bGood) and acts on the sword's trigger contacts. A
 * floor spawns an NPC chosen by the meter's sign, enemy tags move the meter and are destroyed, and
 * an obstacle sets lifeLost and shows a good or bad judgement by that sign. Each frame it copies
 * lifeLost and bGood onto the Chunk_3 to Chunk_8 scripts, which stop and change direction by them.
 * A visible judgement object then shows Continue and Quit buttons in OnGUI.
 */
using UnityEngine;

[System.Serializable]
public class swordScript : MonoBehaviour {
	public Transform goodSpawnPosition;
	public Transform badSpawnPosition;
	public Transform badGuy;
	public Transform goodGuy;
	public Transform neuGuy;
	
	public LevelMovement levelScript1;
	public LevelMovement2 levelScript2;
	public LevelMovement3 levelScript3;
	public LevelMovement4 levelScript4;
	public LevelMovement5 levelScript5;
	public LevelMovement6 levelScript6;
	public LevelMovement7 levelScript7;
	public LevelMovement8 levelScript8;
	
	public GameObject level1;
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	public GameObject level6;
	public GameObject level7;
	public GameObject level8;
	
	public GameObject jGood;
	public GameObject jBad;
	
	/// <summary>
	/// BadEnemy hits add 1, while GoodEnemy and NeutralEnemy hits subtract 1. The sign picks the
	/// spawned NPC and the judgement, and meter displays read this value.
	/// </summary>
	public int TotalMeter;
	public bool lifeLost;
	public bool bGood = true;
	
	public void Start () {
		// Each Chunk_N must exist and carry its matching level script, because every result is
		// used below; the null checks only print.
		level1 = GameObject.Find("Chunk_1");
		if(level1 == null) { print("no level"); }
		level2 = GameObject.Find("Chunk_2");
		if(level2 == null) { print("no level"); }
		level3 = GameObject.Find("Chunk_3");
		if(level3 == null) { print("no level"); }
		level4 = GameObject.Find("Chunk_4");
		if(level4 == null) { print("no level"); }
		level5 = GameObject.Find("Chunk_5");
		if(level5 == null) { print("no level"); }
		level6 = GameObject.Find("Chunk_6");
		if(level6 == null) { print("no level"); }
		level7 = GameObject.Find("Chunk_7");
		if(level7 == null) { print("no level"); }
		level8 = GameObject.Find("Chunk_8");
		if(level8 == null) { print("no level"); }

		
		levelScript1 = (LevelMovement)level1.GetComponent(typeof(LevelMovement));
		levelScript2 = (LevelMovement2)level2.GetComponent(typeof(LevelMovement2));
		levelScript3 = (LevelMovement3)level3.GetComponent(typeof(LevelMovement3));
		levelScript4 = (LevelMovement4)level4.GetComponent(typeof(LevelMovement4));
		levelScript5 = (LevelMovement5)level5.GetComponent(typeof(LevelMovement5));
		levelScript6 = (LevelMovement6)level6.GetComponent(typeof(LevelMovement6));
		levelScript7 = (LevelMovement7)level7.GetComponent(typeof(LevelMovement7));
		levelScript8 = (LevelMovement8)level8.GetComponent(typeof(LevelMovement8));

	}

	public void Update () {
		// LevelMovement3 to LevelMovement8 keep flags of their own, so they get the sword's.
		levelScript3.lifeLost = levelScript4.lifeLost = levelScript5.lifeLost = levelScript6.lifeLost = levelScript7.lifeLost = levelScript8.lifeLost = lifeLost;
		levelScript3.bGood = levelScript4.bGood = levelScript5.bGood = levelScript6.bGood = levelScript7.bGood = levelScript8.bGood = bGood;
	}
	
	public void killSword(){
		// Only the renderer is turned off; the object and this script keep running.
		renderer.enabled = false;
	}

	public void OnTriggerEnter (Collider other) {
		if(other.transform.tag == "floor"){
			// Makes that floor's collider solid, so the floor itself stops acting as a trigger,
			// and then spawns one NPC.
			other.collider.isTrigger = false;
		
			 makeNpc();
		}
		
		if(other.transform.tag == "obstacle") {
			lifeLost = true;
			
			// Zero counts as good: TotalMeter 0 leads to JudgedGood, and -1 leads to JudgedBad.
			if(TotalMeter >= 0) {
				JudgedGood();
			}
			else if(TotalMeter < 0) {
				JudgedBad();
			}
		}
		
		// A collider has one tag, so at most one of these tag checks matches per contact.
		if (other.gameObject.tag == "NeutralEnemy")
		{
			Destroy(other.gameObject);
			TotalMeter = TotalMeter - 1;
			Debug.Log(TotalMeter);
		}
		
		if (other.gameObject.tag == "BadEnemy")
		{
			Destroy(other.gameObject);
			TotalMeter = TotalMeter + 1;
			Debug.Log(TotalMeter);
		}
		
		if (other.gameObject.tag == "GoodEnemy")
		{
			Destroy(other.gameObject);
			TotalMeter = TotalMeter - 1;
			Debug.Log(TotalMeter);
		}
	}
	
	public void makeNpc() {
		// The branches cover every value: 0 spawns neuGuy and a positive value spawns goodGuy,
		// both at goodSpawnPosition, while a negative value spawns badGuy at badSpawnPosition.
		if(TotalMeter == 0) {
			Instantiate(neuGuy, goodSpawnPosition.position, Quaternion.identity);
		
		}
		else if(TotalMeter > 0) {
			Instantiate(goodGuy, goodSpawnPosition.position, Quaternion.identity);
		}
		else if(TotalMeter < 0) {
			Instantiate(badGuy, badSpawnPosition.position, Quaternion.identity);
		}
	}
	
	public void JudgedGood() {
		jGood.renderer.enabled = true;
		bGood = true;
	}
	
	public void JudgedBad() {
		jBad.renderer.enabled = true;
		// bGood false reverses the chunks once Update copies it. The sword is also set to a fixed
		// yaw of 180 degrees.
		bGood = false;
		
		var yRotation = 180f;
		Vector3 angles = transform.eulerAngles;
		angles.y = yRotation;
		transform.eulerAngles = angles;
	}
	
	public void OnGUI () {
		// The judgement object's renderer serves as the dialog flag and stays on until Continue is
		// clicked.
		if(jGood.renderer.enabled)
		{
		 	if(GUI.Button(new Rect(25,25,250,250),"Continue?"))
		    { 
				// The chunk scripts get the cleared lifeLost in the sword's next Update.
				lifeLost = false;
				jGood.renderer.enabled = false;
		 		//Don't quit
			}
			// Application.Quit has no effect when running in the editor.
			if(GUI.Button(new Rect(300,25,250,250),"Quit?"))
		    {
			//Quit
			Application.Quit();
			}
 		}
	
		if(jBad.renderer.enabled)
		{
			if(GUI.Button(new Rect(25,25,250,250),"Continue?"))
		   	 {
				lifeLost = false;
				jBad.renderer.enabled = false;
 				//Don't quit
			}
			if(GUI.Button(new Rect(300,25,250,250),"Quit?"))
	   		 {
				//Quit
				Application.Quit();
			}
 		}
	}
}
