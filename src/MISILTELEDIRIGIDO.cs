/*
 * Homing missile that finds the object tagged Player once in Start. Each frame it pushes itself
 * forward along its local z by thrust and turns toward that target.
 */
using UnityEngine;

public class MISILTELEDIRIGIDO : MonoBehaviour {
	public float speed;
	public float thrust=5.0f;
	Transform target;
	Rigidbody rb;
	public GameObject explosion;
	// Use this for initialization
	void Start () {
		rb = GetComponent<Rigidbody>();
		target = GameObject.FindWithTag ("Player").transform;
	}
	
	// Update is called once per frame
	void Update () {
		// speed grows by 1 per second, so the turn fraction speed × deltaTime also grows, and the
		// missile turns toward the target more sharply the longer it flies.
		speed = speed + Time.deltaTime;
		rb.AddRelativeForce(0, 0,thrust );
		Vector3 relativePos = target.position - transform.position;
		Quaternion rotation = Quaternion.LookRotation(relativePos);
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, speed * Time.deltaTime);
	}
		/// <summary>
		/// Any collision spawns explosion and removes the missile.
		/// </summary>
		void OnCollisionEnter(Collision col)
	{     
		Instantiate(explosion, transform.position, col.transform.rotation);
		Destroy(transform.gameObject);       
	}
}
