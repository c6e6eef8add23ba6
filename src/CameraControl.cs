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
		float temp = target.position.x;
		Vector3 tem = transform.position;
		tem.x = temp;
		transform.position = tem;
	}
}
