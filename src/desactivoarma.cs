/*
 * Each frame shows armaobjeto's renderer only while MENU's arma equals armaactivar, which is 1 by
 * default, and hides it otherwise.
 */
using UnityEngine;

public class desactivoarma : MonoBehaviour
{
    public GameObject armaobjeto;
    public GameObject menu;
    public int armaactivar = 1;
    void Start()
    {
        
    }
    // Update is called once per frame
    void Update()
    {
        if(menu.GetComponent<MENU>().arma == armaactivar)
        {
            armaobjeto.GetComponent<Renderer>().enabled = true;
        }
        else
        {
            armaobjeto.GetComponent<Renderer>().enabled = false;
        }
    }
}
