/*
 * Attack trigger for an enemy. A Player entering fires the anim trigger named by ataque, staying
 * inside stops mgpadre walking through camina, and leaving resumes it. The object destroys itself
 * once VidaENEMY.vida falls below 1.
 */
using UnityEngine;

public class TRImetalgeardispara : MonoBehaviour {
	public Animator anim;
	public GameObject mgpadre;
	public string ataque;
	public GameObject VidaEnemy;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (VidaEnemy.GetComponent <VidaENEMY>().vida < 1) {
						Destroy (gameObject);
				}
	}
	void OnTriggerStay (Collider other){
		if (other.gameObject.tag == "Player") {
			mgpadre.GetComponent <MetalgearenemyIA>().camina = false;
		}
	}
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Player") {
		anim.SetTrigger(ataque);
		}
	}
void OnTriggerExit(Collider other){
	if (other.gameObject.tag == "Player") {
		mgpadre.GetComponent <MetalgearenemyIA>().camina = true;
	}
}
}
