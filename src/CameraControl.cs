using UnityEngine;

[System.Serializable]
public class CameraControl : MonoBehaviour
{
	public Transform target; //Swordtarget.
		
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Only x follows the target, so the camera keeps its own height and depth.
		Vector3 position = transform.position;
		position.x = target.position.x;
		transform.position = position;
	}
}
