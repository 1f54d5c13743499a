using UnityEngine;

public class Objetivodisparar : MonoBehaviour {

	public Animation objetivo;
	public GameObject contar;
	public AudioClip cristal;

	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Hit by a player bullet: play the break animation, count one target, then stop reacting.
	/// </summary>
	void OnCollisionEnter(Collision col){
		if(col.transform.tag == "balaplayer"){
			objetivo.Play("die");
			// The sound plays at a fixed world point, not at this target.
			AudioSource.PlayClipAtPoint(cristal, new Vector3(5,1,2));//el ultimo ay puede modificar con "Random.Range(1f, 5f)" para generear  mas sonidos
			contar.GetComponent<Condicion_contar_enemigos>().objetivos ++;
			// Disabling the collider before removing this script keeps a second hit in the same
			// frame from counting twice.
			gameObject.GetComponent<BoxCollider>().enabled = false;
			// Removes only this script; the object and its animation stay in the scene.
			Destroy(this); 
			}
	}
	/// <summary>
	/// Walking into the target counts the same as shooting it.
	/// </summary>
	void OnTriggerEnter(Collider col){
		if(col.transform.tag == "Player"){
			objetivo.Play("die");
			AudioSource.PlayClipAtPoint(cristal, new Vector3(5,1,2));//el ultimo ay puede modificar con "Random.Range(1f, 5f)" para generear  mas sonidos
			contar.GetComponent<Condicion_contar_enemigos>().objetivos ++;
			gameObject.GetComponent<BoxCollider>().enabled = false;
			Destroy(this); 
			}
	}

}
