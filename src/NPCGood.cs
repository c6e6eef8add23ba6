/*
 * Moves a character left by 0.01 per frame. Touching the sword hides the sword through
 * swordScript.killSword, and touching an obstacle removes the character after 0.5 s.
 */
using UnityEngine;

[System.Serializable]
public class NPCGood : MonoBehaviour {
	public Transform sword;
	
	public swordScript swordRules;
	
	public float speed;
	public void Start () {
		  sword = GameObject.FindGameObjectWithTag("sword").transform;
          swordRules = (swordScript)sword.GetComponent(typeof(swordScript));

		speed = -0.01f;
	}
	
	public void Update () {
		Vector3 position = transform.position;
		position.x = transform.position.x + speed;
		transform.position = position;
	}
	
	public void OnTriggerEnter (Collider other) {
		if(other.transform.tag == "sword") {
			swordRules.killSword();
			print("collided");
		}
		
		if(other.transform.tag == "obstacle") {
			// The delay lets the character keep moving for half a second before removal.
			Destroy(this.gameObject, 0.5f);
		}
	}
}
