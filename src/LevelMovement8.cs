/*
 * Scrolls a level chunk along x by 0.5 per frame, rightward when bGood is true and leftward when
 * false, and holds it still while lifeLost is set. On the frame it passes a launch point, it
 * clones a random lvl_0N template at startPos. Clones are named "Copy" and destroy themselves past
 * the end point.
 */
using UnityEngine;


[System.Serializable]
public class LevelMovement8 : MonoBehaviour {
	public float levelSize;
	public Vector3 startPos = new Vector3(0,0,0);
	private float levelSpeed;
	public Vector3 endPos = new Vector3(0,0,0);
	public GameObject[] levelNum;
	public void Start () {
		
			levelSize = 25f;
			startPos = new Vector3(-15,0,0);
			endPos.x = startPos.x * -2.4f;
			// Each lvl_01 to lvl_07 template must exist when Start runs, because LaunchNextLevel
			// may clone any slot.
			levelNum = new GameObject[7];
			for (int a=0;a<7;a++){
		        var name = "lvl_0" + (a+1);
		        var go = GameObject.Find(name);
		        levelNum[a] = go;
			}
			// The lifeLost check overwrites this speed on the first Update.
			levelSpeed = .5f;
	}
	
	public int currentLevel;
	public bool lifeLost;
	public bool bGood = true;
	
	public void Update () {
		if(bGood)
		{
			// Set again after the bad state has overwritten them.
			startPos = new Vector3(-15,0,0);
			endPos.x = startPos.x * -2.4f;
			
			if(lifeLost == false){
				levelSpeed = .5f;
			}else{
				levelSpeed = 0;
			}
			Vector3 position = transform.position;
			position.x = transform.position.x + levelSpeed;
			transform.position = position;
			
			// Launch point is 3.75.
			var launchX = startPos.x + (levelSize * 0.75f);
	        var launchPoint = new Vector3(launchX, 0,0);
	        var fromLaunchPoint = transform.position - launchPoint;
			
				   // Spawns on the one frame whose 0.5 step reaches or passes it.
				   if (fromLaunchPoint.magnitude < levelSpeed && fromLaunchPoint.x >= 0)
			{
				 LaunchNextLevel();
			}
			
			//Code used to delete any clones that leave the scene.
			if(transform.position.x<=endPos.x){
				levelSpeed = .5f;
			}
			else if(transform.position.x>=endPos.x){
				levelSpeed = 0;
				// Going right, a clone at x 36 or more is destroyed; the template is not, since
				// its name differs.
				if(this.name=="Copy"){Destroy(this.gameObject);}
			}
		}else if(bGood==false){
			startPos = new Vector3(25.7f,0,0);
			endPos.x = startPos.x /-2.4f;
			
			if(lifeLost == false){
				levelSpeed = .5f;
			}else{
				levelSpeed = 0;
			}
			Vector3 position = transform.position;
			position.x = transform.position.x - levelSpeed;
			transform.position = position;
			
			var launchX = startPos.x - (levelSize * 0.75f);
	        var launchPoint = new Vector3(launchX, 0,0);
	        var fromLaunchPoint = transform.position - launchPoint;
			
				   // Example: moving left from 25.7, 38 steps reach 6.7, which is 0.25 below the
				   // 6.95 launch point and under the 0.5 step, so that frame launches.
				   if (fromLaunchPoint.magnitude < levelSpeed && fromLaunchPoint.x <= 0)
			{
				 LaunchNextLevel();
			}
			
			//Code used to delete any clones that leave the scene.
			if(transform.position.x>=endPos.x){
				levelSpeed = .5f;
			}
			else if(transform.position.x<=endPos.x){
				levelSpeed = 0;
				if(this.name=="Copy"){Destroy(this.gameObject);}
			}
		}
	}
	
	public void LaunchNextLevel() {
		// The int Random.Range excludes 100000000, and % 7 gives an index from 0 to 6.
		currentLevel=Random.Range(0,100000000)%7;
		GameObject newLevel = (GameObject)Instantiate(levelNum[currentLevel], transform.position,Quaternion.identity);
		newLevel.name = "Copy";
	    newLevel.transform.position = startPos;
	}
}
