/*
 * Scrolls a level chunk along x by a fixed step each frame. As the chunk crosses a launch point,
 * it clones a random one of seven chunk templates at the start position, so chunks keep following
 * one another. bGood picks the direction: true moves right from -15 toward 36, and false moves
 * left from 25.7 toward about -10.7. lifeLost sets the step to zero. Both flags are written from
 * outside each frame.
 */
using UnityEngine;


[System.Serializable]
public class LevelMovement7 : MonoBehaviour {
	public float levelSize;
	public Vector3 startPos = new Vector3(0,0,0);
	public float levelSpeed;
	public Vector3 endPos = new Vector3(0,0,0);
	public GameObject[] levelNum;
	public void Start () {
		
			// The launch point is startPos.x plus or minus 0.75 × 25, which gives 3.75 going right
			// and 6.95 going left.
			levelSize = 25f;
			startPos = new Vector3(-15,0,0);
			endPos.x = startPos.x * -2.4f;
			// Templates are found by scene name, lvl_01 to lvl_07. Each one must exist when Start
			// runs, because LaunchNextLevel clones whichever slot it picks.
			levelNum = new GameObject[7];
			for (int a=0;a<7;a++){
		        var name = "lvl_0" + (a+1);
		        var go = GameObject.Find(name);
		        levelNum[a] = go;
			}
			levelSpeed = 0;
	}

	public int currentLevel;
	public bool lifeLost;
	public bool bGood = true;
	
	public void Update () {
		
		if(bGood){
			// Set again after the bad state has overwritten them.
			startPos = new Vector3(-15,0,0);
			endPos.x = startPos.x * -2.4f;
			
			if(lifeLost == false){
				levelSpeed = 0.02f;
			}else{
				levelSpeed = 0;
			}
			Vector3 position = transform.position;
			position.x = transform.position.x + levelSpeed;
			transform.position = position;
			
			var launchX = startPos.x + (levelSize * 0.75f);
	        var launchPoint = new Vector3(launchX, 0,0);
	        // The magnitude also counts y and z, so the chunk must sit within one step of y = 0, z
	        // = 0 for the launch test to pass.
	        var fromLaunchPoint = transform.position - launchPoint;
			
				   // Spawns on the one frame whose step reaches or passes the launch point.
				   if (fromLaunchPoint.magnitude < levelSpeed && fromLaunchPoint.x >= 0)
			{
				 LaunchNextLevel();
			}
			
			//Code used to delete any clones that leave the scene.
			if(transform.position.x<=endPos.x){
				levelSpeed = .02f;
			}
			else if(transform.position.x>=endPos.x){
				levelSpeed = 0;
				if(this.name=="Copy"){Destroy(this.gameObject);}
			}
		}else if(bGood==false){
			startPos = new Vector3(25.7f,0,0);
			// 25.7 / -2.4 is about -10.7, the end point when moving left.
			endPos.x = startPos.x /-2.4f;
			
			if(lifeLost == false){
				levelSpeed = .02f;
			}else{
				levelSpeed = 0;
			}
			Vector3 position = transform.position;
			position.x = transform.position.x - levelSpeed;
			transform.position = position;
			
			var launchX = startPos.x - (levelSize * 0.75f);
	        var launchPoint = new Vector3(launchX, 0,0);
	        var fromLaunchPoint = transform.position - launchPoint;
			
				   // This mirrors the right-moving test: the new x must be at or below 6.95 and
				   // within one 0.02 step of it.
				   if (fromLaunchPoint.magnitude < levelSpeed && fromLaunchPoint.x <= 0)
			{
				 LaunchNextLevel();
			}
			
			//Code used to delete any clones that leave the scene.
			if(transform.position.x>=endPos.x){
				levelSpeed = .02f;
			}
			else if(transform.position.x<=endPos.x){
				levelSpeed = 0;
				// Only clones named "Copy" are destroyed past the end point. The step set here is
				// replaced at the top of the next Update.
				if(this.name=="Copy"){Destroy(this.gameObject);}
			}
		}
	}
	
	public void LaunchNextLevel() {
		// The int overload of Random.Range excludes its maximum, so this gives 0 to 99,999,999,
		// and % 7 turns that into an index from 0 to 6.
		currentLevel=Random.Range(0,100000000)%7;
		GameObject newLevel = (GameObject)Instantiate(levelNum[currentLevel], transform.position,Quaternion.identity);
		newLevel.name = "Copy";
	    // The clone is made at this chunk's position and then moved to startPos, so new chunks
	    // enter from the side that matches the current direction.
	    newLevel.transform.position = startPos;
	}
}
