/*
 * Each frame, this object moves and turns a fraction Time.deltaTime × speed of the way to target.
 * With SpeedPosition 6 at 60 fps, that is 10 percent of the remaining gap.
 */
using UnityEngine;

public class Followpositionandrotation : MonoBehaviour {

	public Transform target;
	public float SpeedRotation;
	public float SpeedPosition;

    void Start()
	{

	}
	
	// Update is called once per frame
	void Update () {
		transform.position = Vector3.Lerp (this.transform.position, target.position, Time.deltaTime * SpeedPosition);
		transform.rotation = Quaternion.Slerp (this.transform.rotation, target.rotation, Time.deltaTime * SpeedRotation);

		}
}
