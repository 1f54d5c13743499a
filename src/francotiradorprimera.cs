/*
 * Drives the scoped first-person view from the MENU selections each frame. Item 4 picks the
 * thermal camera pair and any other item picks the sniper pair, deactivating the unused one. With
 * arma 3, it shows the sight overlay and the chosen camera and stops the player in first person
 * unless a hitme flag is set; releasing Jump or atack sets the field of view to 36 or 8. Any other
 * arma hides both and resets the view to 36.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class francotiradorprimera : MonoBehaviour
{
    public GameObject menuarma;
    public GameObject player;
    public Camera camara;
    public GameObject camaraobjeto;

    public GameObject camaraFranco;
    public Camera camaraFrancocamara;
    public GameObject camaraTherms;
    public Camera camaraThermscamera;
    public GameObject Mirillatex;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Under 1 counts as dead, as in Vida.
        if (Vida.vida < 1)
        {
            // Clearing item and arma here makes the checks below hide the scope in the same frame.
            menuarma.GetComponent<MENU>().item = 0;
            menuarma.GetComponent<MENU>().arma = 0;
            player.GetComponent<ControlenC>().primeraper = false;
        }
        if (menuarma.GetComponent<MENU>().item == 4)
        {
            camaraobjeto = camaraTherms;
            camara = camaraThermscamera;
            camaraFranco.SetActive(false);
        }
        else {

            camaraobjeto = camaraFranco;
            camara = camaraFrancocamara;    
            camaraTherms.SetActive(false);
        }

      
            if (menuarma.GetComponent<MENU>().arma == 3)
            {

                // While either hitme flag is set, nothing here changes, so the scope keeps its
                // state from earlier frames.
                if (player.GetComponent<ControlenC>().hitme2 == false && player.GetComponent<ControlenC>().hitme == false)
                {
                    Mirillatex.SetActive(true);
                    camaraobjeto.SetActive(true);
                    player.GetComponent<ControlenC>().primeraper = true;
                    player.GetComponent<ControlenC>().stop = true;

                    if (CrossPlatformInputManager.GetButtonUp("Jump"))
                    {
                        camara.fieldOfView = 36;
                    }
                    if (CrossPlatformInputManager.GetButtonUp("atack"))
                    {
                        camara.fieldOfView = 8;
                    }
                }


            }
            else
            {
                Mirillatex.SetActive(false);
                camaraobjeto.SetActive(false);
                camara.fieldOfView = 36;
            }
        

        // arma 4 stops the player in first person without showing either camera.
        if (menuarma.GetComponent<MENU>().arma == 4)
        {
            player.GetComponent<ControlenC>().primeraper = true;
            player.GetComponent<ControlenC>().stop = true;
        }
    }
}
