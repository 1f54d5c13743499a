/*
 * Lets the player start a hold on an enemy from inside this trigger. Pressing "atack" while
 * ALARMA's flag is off sets ahorcar on the player's ControlenC and on the enemy's Enemy_mesh_IA.
 * From then on, Update pins the player to pos_ahorcar every frame and destroys this trigger object
 * after tiempoahorcar seconds.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class Triggerahorccar : MonoBehaviour
{
    public GameObject enemy;
    public GameObject Player;
    public Transform pos_ahorcar;
    public GameObject alarmamanager;

    /// <summary>
    /// Stops the hold from restarting while one runs; it is never reset because the object is
    /// destroyed instead.
    /// </summary>
    bool ahorcando;
    float tiempo;
    float tiempoahorcar = 2;
    
    void Start()
    {
        
    }
    void Update()
    {
        if (ahorcando == true)
        {
            Player.transform.position = pos_ahorcar.transform.position;
            Player.transform.rotation = pos_ahorcar.transform.rotation;
            tiempo = tiempo + Time.deltaTime;
            if (tiempo > tiempoahorcar)//destruimos el trigger y la animacion cambia al salir del trigger
            {
                Destroy(this.gameObject);
            }
        }
    }
    void OnTriggerStay(Collider other)
    {
        if (other.transform.tag == "Player")//si tocamos a player y no escondemos y pulsamos...
        {
            if (CrossPlatformInputManager.GetButtonDown("atack") && alarmamanager.GetComponent<ALARMA>().alarma == false && ahorcando == false)
            {
                Player.GetComponent<ControlenC>().ahorcar = true;
                enemy.GetComponent<Enemy_mesh_IA>().ahorcar = true;
                Player.transform.position = pos_ahorcar.transform.position;
                Player.transform.rotation = pos_ahorcar.transform.rotation;
                ahorcando = true;
            }
        }
    }
}
