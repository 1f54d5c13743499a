using UnityEngine;

public class THERMALGLASSESACTIVE : MonoBehaviour {
	public GameObject Termalcamera;
	public GameObject francocamera;
	public GameObject managerMenu;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Menu item 4 turns on the thermal camera; any other item turns it off but never brings
		// the normal camera back.
		if (managerMenu.GetComponent <MENU>().item ==4) {
						Termalcamera.SetActive (true);
						francocamera.SetActive (false);
						
				} else {
						Termalcamera.SetActive (false);
				}
	}
}
