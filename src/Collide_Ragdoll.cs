/*
 * When a collision begins with an object tagged ragdollBones, calls killRagdoll on the
 * Ragdoll_Script of scene object maid 1, looked up at Start.
 */
using UnityEngine;

[System.Serializable]
public class Collide_Ragdoll : MonoBehaviour
{
	public Ragdoll_Script ragdollScript;
	public GameObject maid;
	// Use this for initialization
	void Start ()
	{
		maid = GameObject.Find("maid 1");
		ragdollScript =  (Ragdoll_Script)maid.GetComponent(typeof(Ragdoll_Script));
	}
	
	//look for collisions
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "ragdollBones")
		{
			ragdollScript.killRagdoll();
		}
	}
	
}
