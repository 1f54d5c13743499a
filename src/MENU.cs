/*
 * Runs the weapon and item menus: it copies arma and item into the player and arm Animators,
 * highlights the matching slot objects, and stops time while a menu is open. The Menuitem and
 * Menuarma buttons, or the public toggle methods, open one menu at a time. A direction press then
 * picks a slot and closes the menu. Choices also change values on ControlenC, Vida and
 * textobalas_RATION, and item 2 holds the weapon at 0.
 */
using UnityEngine;

public class MENU : MonoBehaviour {
	public GameObject player;
	/// <summary>
	/// These are the open flags for the two menus. The toggle methods keep them from being true at
	/// the same time.
	/// </summary>
	bool activarmenu;
	bool activarmenuitem;
	public GameObject menuarma;
	public int arma;
	public GameObject armaselect0;
	public GameObject armaselect1;
	public GameObject armaselect2;
	public GameObject armaselect3;
    public GameObject armaselect4;
    public GameObject menuitem;
	public int item;
	public GameObject itemselect0;
	public GameObject itemselect1;
	public GameObject itemselect2;
	public GameObject itemselect3;
    public GameObject itemselect4;
    public Animator anim;
	public Animator animbrazos;
	public GameObject Joysticks;
	public GameObject panelcaja;
	public AudioClip buttonsound;
	public AudioClip vidasound;
	public GameObject pausemanager;
	public AudioSource audio;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		anim.SetInteger ("arma", arma);
		 animbrazos.SetInteger("arma",arma);
		anim.SetInteger ("item", item);
		// For item values 0 to 4, exactly one item highlight is active. Any other value leaves the
		// highlights as they were.
		if (item == 0) {
			itemselect0.SetActive (true);
			itemselect1.SetActive (false);
			itemselect2.SetActive (false);
			itemselect3.SetActive (false);
            itemselect4.SetActive(false);
        }
		if (item == 1) {
			itemselect0.SetActive (false);
			itemselect1.SetActive (true);
			itemselect2.SetActive (false);
			itemselect3.SetActive (false);
            itemselect4.SetActive(false);
        }
		// Item 2 forces weapon 0. It drops back to item 0 when the player is hit (hitme or hitme2
		// on ControlenC) or when Vida.vida falls below 1. panelcaja shows only while item 2 is
		// held in first person (primeraper).
		if (item == 2) {
			arma = 0;
			itemselect0.SetActive (false);
			itemselect1.SetActive (false);
			itemselect2.SetActive (true);
			itemselect3.SetActive (false);
            itemselect4.SetActive(false);
            if (player.GetComponent<ControlenC> ().hitme2 == true){
			item = 0;
		    }
		    if (player.GetComponent<ControlenC> ().hitme == true){
			item = 0;
		    }
		    if (Vida.vida < 1){
			item = 0;
		    }
		    if (player.GetComponent<ControlenC> ().primeraper == true) {
			panelcaja.SetActive (true);
		    } else {
			panelcaja.SetActive (false);
		    }
	    } else {
		panelcaja.SetActive (false);
	    }
		if (item == 3) {
			itemselect0.SetActive (false);
			itemselect1.SetActive (false);
			itemselect2.SetActive (false);
			itemselect3.SetActive (true);
            itemselect4.SetActive(false);
        }
        if (item == 4)
        {
            itemselect0.SetActive(false);
            itemselect1.SetActive(false);
            itemselect2.SetActive(false);
            itemselect3.SetActive(false);
            itemselect4.SetActive(true);
        }
        // With the item menu open, a fresh direction press picks a slot (up 1, down 2, left 3,
        // right 4) and closes the menu.
        if (activarmenuitem == true) {
			if (Input.GetButtonDown ("Vertical") && Input.GetAxis ("Vertical") > 0) {
				item = 1;
				activarmenuitem = false;
			}
			if (Input.GetButtonDown ("Vertical") && Input.GetAxis ("Vertical") < 0) {
				item = 2;
				activarmenuitem = false;
			}
			if (Input.GetButtonDown ("Horizontal") && Input.GetAxis ("Horizontal") < 0) {
				item = 3;
				activarmenuitem = false;
			}
            if (Input.GetButtonDown("Horizontal") && Input.GetAxis("Horizontal") > 0)
            {
                item = 4;
                activarmenuitem = false;
            }
        }

        // Toggles the item menu on button release, and only while the weapon menu is closed.
        if (Input.GetButtonUp ("Menuitem") && activarmenu == false) {
			Menuactivoitem ();
		}
		// Time stops while the item menu is open or the game is paused. Time resumes here only if
		// the weapon menu is also closed, so this block and the weapon block below cannot undo
		// each other's stop within a frame.
		if (pausemanager.GetComponent<pause_manager> ().pause == false) {
			if (activarmenuitem == true) {
				menuitem.SetActive (true);
			    Time.timeScale = 0;
		    } else {
			if( activarmenu == false) {
				menuitem.SetActive (false);
				Time.timeScale = 1;
			}
		    }
	    } else {
		   Time.timeScale = 0;
	    }
	    if (arma == 0) {
			armaselect0.SetActive (true);
			armaselect1.SetActive (false);
			armaselect2.SetActive (false);
			armaselect3.SetActive (false);
            armaselect4.SetActive(false);
        }
		if (arma == 1) {
			armaselect0.SetActive (false);
			armaselect1.SetActive (true);
			armaselect2.SetActive (false);
			armaselect3.SetActive (false);
            armaselect4.SetActive(false);
        }
		if (arma == 2) {
			armaselect0.SetActive (false);
			armaselect1.SetActive (false);
			armaselect2.SetActive (true);
			armaselect3.SetActive (false);
            armaselect4.SetActive(false);
        }
		if (arma == 3) {
			armaselect0.SetActive (false);
			armaselect1.SetActive (false);
			armaselect2.SetActive (false);
			armaselect3.SetActive (true);
            armaselect4.SetActive(false);
        }
        if (arma == 4)
        {
            armaselect0.SetActive(false);
            armaselect1.SetActive(false);
            armaselect2.SetActive(false);
            armaselect3.SetActive(false);
            armaselect4.SetActive(true);
        }
        // Weapons are picked by direction: up 1, down 2, left 3, right 4. Leaving weapon 3 or 4 by
        // pressing up or down first turns off ControlenC's primeraper and stop; left and right do
        // not.
        if (activarmenu == true) {
			if (Input.GetButtonDown ("Vertical") && Input.GetAxis ("Vertical") > 0) {
				if ( arma == 3) {
					player.GetComponent<ControlenC> ().primeraper = false;
					player.GetComponent<ControlenC> ().stop = false;
				}
                if (arma == 4)
                {
                    player.GetComponent<ControlenC>().primeraper = false;
                    player.GetComponent<ControlenC>().stop = false;
                }
                arma = 1;
				activarmenu = false;
			}
			if (Input.GetButtonDown ("Vertical") && Input.GetAxis ("Vertical") < 0) {
				if ( arma == 3) {
					player.GetComponent<ControlenC> ().primeraper = false;
					player.GetComponent<ControlenC> ().stop = false;
				}
                if (arma == 4)
                {
                    player.GetComponent<ControlenC>().primeraper = false;
                    player.GetComponent<ControlenC>().stop = false;
                }
                arma = 2;
				activarmenu = false;
			}
			if (Input.GetButtonDown ("Horizontal") && Input.GetAxis ("Horizontal") < 0) {
				arma = 3;
				activarmenu = false;
			}
            if (Input.GetButtonDown("Horizontal") && Input.GetAxis("Horizontal") > 0)
            {
                arma = 4;
                activarmenu = false;
            }
        }

        if (Input.GetButtonUp ("Menuarma") && activarmenuitem == false) {
			Menuactivoarma ();
		}
		if (pausemanager.GetComponent<pause_manager> ().pause == false) {
			if (activarmenu == true) {
				Debug.Log ("estoyactivo");
				menuarma.SetActive (true);
			     Time.timeScale = 0;
		    } else {
			  if(activarmenuitem == false) {
				menuarma.SetActive (false);
				Time.timeScale = 1; 
			 }
		   }
	    } else {
			Time.timeScale = 0;
	    }
	}
	/// <summary>
	/// Plays the button clip at the fixed point (5,1,2) and flips the weapon menu, unless the item
	/// menu is open.
	/// </summary>
	public void Menuactivoarma(){
        AudioSource.PlayClipAtPoint (buttonsound, new Vector3(5,1,2));
        if (activarmenuitem == false) {
			if (activarmenu == true) {
				activarmenu = false;
			} else {
				activarmenu = true;
			}
		}
	}
	public void Menuactivoitem(){
        AudioSource.PlayClipAtPoint (buttonsound, new Vector3(5,1,2));
        if (activarmenu == false) {
			if (activarmenuitem == true) {
				activarmenuitem = false;
			} else {
				activarmenuitem = true;
			}
		}
	}
	/// <summary>
	/// Button path for picking a weapon. Leaving weapon 3 or 4 resets primeraper and stop, as the
	/// up and down presses do, and then the menu closes.
	/// </summary>
	public void armafuntion(int armaequipar){
		audio.PlayOneShot(buttonsound, 1f);
        if (arma == 3) {
			player.GetComponent<ControlenC> ().primeraper = false;
			player.GetComponent<ControlenC> ().stop = false;
		}
        if (arma == 4)
        {
            player.GetComponent<ControlenC>().primeraper = false;
            player.GetComponent<ControlenC>().stop = false;
        }
        arma = armaequipar;
		activarmenu = false;
	}
	public void itemfuntion(int itemequipar){
		audio.PlayOneShot(buttonsound, 1f);
        item = itemequipar;
		activarmenuitem = false;
	}
	/// <summary>
	/// Uses one ration when textobalas_RATION.balasrecamara is above 0. Vida.vida is set to 40, the
	/// count drops by 1, item 3 becomes selected and the item menu closes. With no rations left,
	/// nothing happens, not even the sound.
	/// </summary>
	public void USEKIT(){
		if (textobalas_RATION.balasrecamara > 0) {
			audio.PlayOneShot(vidasound, 1f);
			Vida.vida = 40;
			textobalas_RATION.balasrecamara -= 1;
			item = 3;
			activarmenuitem = false;
		}
		
		
	}
    
}
