using UnityEngine;

[System.Serializable]
public class LevelMovement6 : MonoBehaviour
{
	public float levelSize;
	public Vector3 startPos;
	public float levelSpeed;
	public Vector3 endPos = new Vector3 (0f, 0f, 0f);
	
	public GameObject[] levelNum;
	public int currentLevel;
	/// <summary>
	/// The state flags are local to this component.
	/// </summary>
	public bool lifeLost;
	public bool bGood = true;
	
	// Use this for initialization
	void Start ()
	{
		levelSize = 25;
		// endPos.x is -15 * -2.4 = 36.
		startPos = new Vector3 (-15f, 0f, 0f);
		endPos.x = startPos.x * -2.4f;
		
		levelNum = new GameObject[7];
		
		for(int i = 0; i < 7; i++)
		{
			string name = "lvl_0" + (i + 1);
			GameObject go = GameObject.Find(name);
			levelNum[i] = go;
		}
		
		levelSpeed = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		if(bGood)
		{
			// Set again after the bad state has overwritten them.
			startPos = new Vector3 (-15f, 0f, 0f);
			endPos.x = startPos.x * -2.4f;
			
			//lifelost made for updating the background objects. ie WATER
			if(!lifeLost)
				levelSpeed = 0.02f;
			else
				levelSpeed = 0.0f;
			
			Vector3 now = transform.position;
			now.x = transform.position.x + levelSpeed;
			transform.position = now;
			
			// The spawn x is -15 + 18.75 = 3.75.
			float launchX = startPos.x + (levelSize * 0.75f) ;
			
			Vector3 launchPoint = new Vector3(launchX, 0f, 0f);
			Vector3 fromLaunchPoint = transform.position - launchPoint;
				
			// Spawns on the one frame whose step reaches or passes the spawn point.
			if(fromLaunchPoint.magnitude < levelSpeed && fromLaunchPoint.x >= 0)
			{
				LaunchNextLevel();
			}
			
			if (transform.position.x < endPos.x)
			{
				levelSpeed = 0.02f;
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
		
		else if(bGood == false)
		{
			// While bad, the spawn x is 6.95 and endPos.x ≈ -10.71.
			startPos = new Vector3(25.7f, 0f, 0f);
			endPos.x = startPos.x / -2.4f;
			
			if(!lifeLost)
				levelSpeed = 0.02f;
			else
				levelSpeed = 0;
			
			Vector3 now = transform.position;
			now.x = transform.position.x - levelSpeed;
			transform.position = now;
			
			
			float launchX = startPos.x - (levelSize * 0.75f);
			
			Vector3 launchPoint = new Vector3(launchX, 0f, 0f);
			Vector3 fromLaunchPoint = transform.position - launchPoint;
			
			if(fromLaunchPoint.magnitude < levelSpeed && fromLaunchPoint.x <= 0)
			{
				LaunchNextLevel();
			}
			
			// Moving left, a copy is destroyed once it reaches the end point.
			if (transform.position.x > endPos.x)
			{
				levelSpeed = 0.02f;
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
		currentLevel = (Random.Range(0, 100000000)) % 7;
		
		// The clone is moved to startPos after creation.
		GameObject levelClone = (GameObject) Instantiate(levelNum[currentLevel], transform.position, Quaternion.identity);
		levelClone.name = "Copy";
		levelClone.transform.position = startPos;
	}
}
