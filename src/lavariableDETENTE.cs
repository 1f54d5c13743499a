/*
 * Turns the touch controls on or off each frame from the public detente flag. When it is true, it
 * disables the mobile canvas raycaster, hides the joystick and button images and deactivates the
 * menu canvas; when it is false, it restores them all. Other scripts such as the countdown write
 * detente, and this one only reads it, so the controls follow the last value written.
 */
using UnityEngine;
using UnityEngine.UI;

public class lavariableDETENTE : MonoBehaviour
{
    //CHEQUEA EL MENU DE DONDE VENIMOS Y SI PAUSAMOS
    public bool detente;
    public GameObject mobilecambas;
    public GameObject movjoystick;
    public GameObject movjoystickfondo;
    public GameObject botonview;
    public GameObject botonjump;
    public GameObject botonpunch;
    public GameObject botonshoot;
    public GameObject canvasmenu;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(detente == true)
        {
            // Disabling the GraphicRaycaster stops touches reaching that canvas while its objects
            // stay active.
            mobilecambas.GetComponent<GraphicRaycaster>().enabled = false;
            movjoystick.GetComponent<Image>().enabled = false;
            movjoystickfondo.GetComponent<Image>().enabled = false;
            botonview.GetComponent<Image>().enabled = false;
            botonjump.GetComponent<Image>().enabled = false;
            botonshoot.GetComponent<Image>().enabled = false;
            botonpunch.GetComponent<Image>().enabled = false;
            canvasmenu.SetActive(false);
        }
        else
        {
            mobilecambas.GetComponent<GraphicRaycaster>().enabled = true;
            movjoystick.GetComponent<Image>().enabled = true;
            movjoystickfondo.GetComponent<Image>().enabled = true;
            botonview.GetComponent<Image>().enabled = true;
            botonjump.GetComponent<Image>().enabled = true;
            botonshoot.GetComponent<Image>().enabled = true;
            botonpunch.GetComponent<Image>().enabled = true;
            canvasmenu.SetActive(true);
        }
    }
}
