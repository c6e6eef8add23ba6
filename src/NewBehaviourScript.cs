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
		Vector3 position = sword.position;
		position.x = transform.position.x;
		sword.position = position;
		
		position = sword.position;
		position.y = transform.position.y;
		sword.position = position;
	}
}
