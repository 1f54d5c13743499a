/*
 * Each frame it zeroes the raw y component of the rotation quaternion, then turns to face target
 * around the current up vector.
 */
using UnityEngine;
[System.Serializable]
public class lookat : MonoBehaviour{
	public Transform target;
	public virtual void Start(){
	}
	public virtual void Update(){
		var rotation = transform.rotation;
		rotation.y = 0;
		transform.rotation = rotation;
		transform.LookAt (target, transform.up);
	}
}
