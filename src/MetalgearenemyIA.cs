/*
 * While camina is true, walks a NavMeshAgent toward target at patrolSpeed and angularSpeed. When
 * it is false, both movement and turning drop to 0. camina is sent to the Animator every frame.
 */
using UnityEngine;

public class MetalgearenemyIA : MonoBehaviour {
	public Transform target;
	public float patrolSpeed;                            
	public float angularSpeed = 50f;           
	private NavMeshAgent nav;          
	public Animator anim;
	public bool camina;
	// Use this for initialization
	void Start () {
		nav = GetComponent<NavMeshAgent>();
	}
	
	// Update is called once per frame
	void Update () {
		anim.SetBool ("camina", camina);
		if (camina == true) {
			nav.destination = target.position;
			nav.speed = patrolSpeed;
			nav.angularSpeed = angularSpeed;
		} else {
			nav.speed = 0f;
			nav.angularSpeed = 0f;
		}
	}
}
