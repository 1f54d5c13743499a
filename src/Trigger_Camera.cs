using UnityEngine;

/// <summary>
/// Marks the player as seen while they stay inside this trigger volume, unless they stand still
/// with item 2 (the box); a sighting always resets contador to 10.
/// </summary>
public class Trigger_Camera : MonoBehaviour
{
    public Animator animplayer;
    public GameObject alarmamanager;
    public GameObject luzverde;
    public GameObject luzroja;

    void OnTriggerStay(Collider other)
    { 
        if (other.gameObject.tag == "Player" )
        {
            if (alarmamanager.GetComponent<ALARMA>().alarma == false)
            {
                if(animplayer.GetInteger("item") == 2)//si vamos con la caja
                {
                    // Under 0.1 counts as standing still, so an unmoving box is logged and
                    // ignored.
                    if (animplayer.GetFloat("Speed") < 0.1f)//si la velocidad es menos que 0.1 estamos quietos, pues no vemos una caja vacia
                    {
                        Debug.Log("veo una caja");
                    }
                    else
                    {
                        alarmamanager.GetComponent<ALARMA>().alarma = true;//si vamos a mas de 0.1 si que nos ven con la caja
                        alarmamanager.GetComponent<ALARMA>().contador = 10;
                    }
                }
                else
                {
                    alarmamanager.GetComponent<ALARMA>().alarma = true;//no llevamos caja, nos ve la camara
                    alarmamanager.GetComponent<ALARMA>().contador = 10;
                }
            }
            else
            {
                // With the alarm already on, any contact keeps contador refilled at 10.
                alarmamanager.GetComponent<ALARMA>().alarma = true;
                alarmamanager.GetComponent<ALARMA>().contador = 10;
            }
        }
    }
    /// <summary>
    /// Runs every frame so the lights follow the shared alarm flag whichever camera raised it.
    /// </summary>
    private void Update()
    {
        if (alarmamanager.GetComponent<ALARMA>().alarma == false)//poner camara en verde
        {
            luzverde.SetActive(true);
            luzroja.SetActive(false);
        }
        else
        {
            luzverde.SetActive(false);
            luzroja.SetActive(true);//poner camara en rojo
        }
    }
}
