/*
 * Menu buttons: Loadnivel shows nowloading before loading a scene by build index, and ResetoCERO
 * sets the LastLevel and muertes PlayerPrefs keys to zero.
 */
using UnityEngine;


public class PRINCIPAL_MENU_NIVELES : MonoBehaviour {
	public GameObject nowloading;

	// Use this for initialization
	void Start () {
	
	}
    public void Loadnivel(int nivelnu){
		nowloading.SetActive(true);
		Application.LoadLevel(nivelnu);

    }
	public void ResetoCERO(int nivelnu){
		PlayerPrefs.SetInt("LastLevel", 0);
		PlayerPrefs.SetInt("muertes", 0);
	}
}
