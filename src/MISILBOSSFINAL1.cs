/*
 * On any collision, spawns explosion at the missile's position and then destroys the missile.
 */
using UnityEngine;

public class MISILBOSSFINAL1 : MonoBehaviour {
    public GameObject explosion;
    void OnCollisionEnter(Collision col)
    {     
          Instantiate(explosion, transform.position, col.transform.rotation);
          Destroy(transform.gameObject);       
    }
}
