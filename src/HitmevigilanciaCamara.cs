/*
 * Plays the "die" clip on the assigned Animation and deactivates the vision, red light, green
 * light and cone objects when a collision comes from an object tagged "balaplayer"; Update does
 * nothing.
 */
using UnityEngine;

public class HitmevigilanciaCamara : MonoBehaviour
{
    public Animation camara;
    public GameObject vision;
    public GameObject luzroja;
    public GameObject luzverde;
    public GameObject cono;

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter(Collision col)
    {
        if (col.transform.tag == "balaplayer")
        {
            camara.Play("die");
            vision.SetActive(false);
            luzroja.SetActive(false);
            luzverde.SetActive(false);
            cono.SetActive(false);
        }
    }
}
