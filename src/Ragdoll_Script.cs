using UnityEngine;

[System.Serializable]
public class Ragdoll_Script : MonoBehaviour {
	public Component[] boneRig;
	
	public void Start () {
		// Collects every Rigidbody on this object and its children.
		boneRig = gameObject.GetComponentsInChildren(typeof(Rigidbody));
	}
	
	public void killRagdoll () {
		// The ragdoll goes limp: no collected bone stays kinematic.
		foreach(Rigidbody bone in boneRig) {
			bone.isKinematic = false;
		}
	}
}
