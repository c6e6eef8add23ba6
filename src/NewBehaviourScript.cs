using UnityEngine;

[System.Serializable]
public class NewBehaviourScript : MonoBehaviour
{
	// Use this for initialization
	public Transform sword;
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Copies this object's x and y onto the sword each frame; the sword's z is left as it was.
		float temp = transform.position.x;
		Vector3 tem = sword.position;
		tem.x = temp;
		sword.position = tem;
		
		temp = transform.position.y;
		tem = sword.position;
		tem.y = temp;
		sword.position = tem;
	}
}
