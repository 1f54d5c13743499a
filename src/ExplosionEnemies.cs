using UnityEngine;

public class ExplosionEnemies : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Enemies within 3 units lose 3 vida and are knocked down. This component then removes itself,
	/// so later stays deal no damage.
	/// </summary>
	void OnTriggerStay(Collider other){//esto es como el onsoftcollision y el oncollisionstay
		if (other.transform.tag == "Enemy") {
			float distance = Vector3.Distance (other.transform.position, transform.position);

			if(distance < 3f){
				other.GetComponent<Enemy_mesh_IA>().vida -= 3;
				other.GetComponent<Enemy_mesh_IA>().caer = true;
				other.GetComponent<Enemy_mesh_IA>().mecaigo = true;
				other.GetComponent<Enemy_mesh_IA>().stop = true;
				Destroy(this);
				Debug.Log("enemigos en la explosion");
			}
	}
 }
}
