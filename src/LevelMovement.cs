using UnityEngine;

[System.Serializable]
public class LevelMovement : MonoBehaviour
{
	public float levelSize;
	public Vector3 startPos;
	public float levelSpeed;
	public Vector3 endPos = new Vector3 (0f, 0f, 0f);
	
	public GameObject[] levelNum;
	public int currentLevel;
	public swordScript swordScript;
	public GameObject sword;
	public Transform t_locator1;
	public Transform t_locator2;
	public Transform t_instantiator;
	
	public bool hasGone;
	
	// Use this for initialization
	void Start ()
	{
		levelSize = 25;
		// A clone of a chunk that has already launched its successor must launch its own.
		hasGone = false;
		startPos = new Vector3 (-40f, 0f, 0f);
		// With startPos.x at -40, endPos.x is -40 * -2.875 = 115.
		endPos.x = startPos.x * -2.875f;
			
		
		levelNum = new GameObject[8];
		
		// Chunks must be named "Chunk_1" to "Chunk_8"; a missing name leaves a null slot that
		// LaunchNextLevel could later pick.
		for(int i = 0; i < 8; i++)
		{
			string name = "Chunk_" + (i + 1);
			GameObject go = GameObject.Find(name);
			levelNum[i] = go;
		}
		
		//should store a gameobject (hold a temp value)
		sword = GameObject.Find ("sword");
		
		if(sword == null)
		{
			print("NO SWORD");
		}
		
		//sets sword script = swordscript attribute
		else
		{
			swordScript = (swordScript)sword.GetComponent("swordScript");
		}
		
		// These child locators must exist on every chunk, because clones are searched for
		// "GameObject1" as well.
		t_locator1	 = transform.FindChild("GameObject1");
		t_locator2	 = transform.FindChild("GameObject2");
		t_instantiator = GameObject.Find("InstantiateLocator").transform;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// swordScript is set only when the sword was found, so a missing sword throws here every
		// frame.
		if(swordScript.bGood)
		{
			// Set again after the bad state has overwritten them.
			startPos = new Vector3 (-40f, 0f, 0f);
			endPos.x = startPos.x * -2.875f;
			
			//lifelost made for updating the background objects. ie WATER
			if(!swordScript.lifeLost)
				levelSpeed = 0.05f;
			else
				levelSpeed = 0;
			
			// Movement is per frame rather than scaled by time, so the speed depends on frame
			// rate.
			Vector3 now = transform.position;
			now.x = transform.position.x + levelSpeed;
			transform.position = now;
			
			float distance = Vector3.Distance(t_locator1.transform.position, t_instantiator.position);
			// hasGone limits this chunk to spawning one successor while moving right.
			if(distance <= 2 && hasGone == false)
			{
				LaunchNextLevel();
				hasGone = true;
			}
			
			
			// A copy that reaches 115 is destroyed.
			if (transform.position.x < endPos.x)
			{
				levelSpeed = 0.05f;
			}
			else
			{
				if (transform.position.x >= endPos.x)
				{
					levelSpeed = 0;
					if(name == "Copy")
						Destroy (gameObject);
				}
			}
		}
		
		else if(swordScript.bGood == false)
		{
			// Overwritten every frame while bad, giving endPos.x = 25.7 / -2.4 ≈ -10.71.
			startPos = new Vector3(25.7f, 0f, 0f);
			endPos.x = startPos.x / -2.4f;
			
			if(!swordScript.lifeLost)
				levelSpeed = 0.05f;
			else
				levelSpeed = 0;
			
			Vector3 now = transform.position;
			now.x = transform.position.x - levelSpeed;
			transform.position = now;
			
			
			float distance = Vector3.Distance(t_locator1.transform.position, t_instantiator.position);
			// Spawns on the one frame whose step takes the locator onto or past the instantiator.
			if(distance < levelSpeed && t_locator1.position.x <= t_instantiator.position.x)
			{
				LaunchNextLevel();
			}
			
			if (transform.position.x > endPos.x)
			{
				levelSpeed = 0.05f;
			}
			else
			{
				if (transform.position.x <= endPos.x)
				{
					levelSpeed = 0;
					if(name == "Copy")
						Destroy (gameObject);
				}
			}
		}
	}
	
	//randomly chooses a level and instantiates it
	public void LaunchNextLevel ()
	{
		//randomly chooses a number
		currentLevel = (Random.Range(0, 100000000)) % 8;
		
		// The random index is taken modulo 8 to match the eight-slot levelNum array.
		GameObject levelClone = (GameObject) Instantiate(levelNum[currentLevel], t_locator2.transform.position, Quaternion.identity);
		levelClone.name = "Copy";
		Transform copy_t_locator1 = levelClone.transform.FindChild("GameObject1");
		// Offset from the clone's pivot to its own "GameObject1" locator, so that locator lands on
		// t_locator2.
		float difPositionX = levelClone.transform.position.x - copy_t_locator1.position.x;
		float difPositionY = levelClone.transform.position.y - copy_t_locator1.position.y;
		float difPositionZ = levelClone.transform.position.z - copy_t_locator1.position.z;
		
		// After this the clone's "GameObject1" sits exactly at t_locator2, joining the chunks end
		// to end.
		levelClone.transform.position = new Vector3(t_locator2.transform.position.x + difPositionX, t_locator2.transform.position.y + difPositionY, t_locator2.transform.position.z + difPositionZ);
		
	}
}
