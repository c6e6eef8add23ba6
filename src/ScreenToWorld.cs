/*
 * Makes the object follow the mouse. Update takes the point 4.5 units along the main camera's ray
 * through the cursor, and LateUpdate copies that point's x and y to the object while keeping its
 * z.
 */
using UnityEngine;
using System;

[System.Serializable]
public class ScreenToWorld : MonoBehaviour {
	
	public float distance = 4.5f;
	public Vector3 point;

	public void Update () {
		CastRayToWorld();
	}
	
	public void CastRayToWorld(){
		var ray = Camera.main.ScreenPointToRay (Input.mousePosition);
 		point = ray.origin + (ray.direction * distance);
	}
	
	/// <summary>
	/// LateUpdate runs after every Update, so the point computed this frame is the one applied.
	/// </summary>
	public void LateUpdate () {
		Vector3 position = transform.position;
		position.x = point.x;
		transform.position = position;
		position = transform.position;
		position.y = point.y;
		transform.position = position;
	} 
}
