/*
 * Sets the saved start position and every saved ammo and card count to zero when the scene starts,
 * so StartscriptHF3 later reads a fresh game.
 */
using UnityEngine;

public class StartINTRO : MonoBehaviour {
	
	void Start () {
		PlayerPrefs.SetInt ("posicionstart",0);
		PlayerPrefs.SetInt ("balaspistolacargador",0);
		PlayerPrefs.SetInt ("balaspistolarecamara", 0);
		PlayerPrefs.SetInt ("balasmetralletacargador",0);
		PlayerPrefs.SetInt ("balasmetralletarecamara", 0);
		PlayerPrefs.SetInt ("balasrpg", 0);
		PlayerPrefs.SetInt ("balaspsg1",0);
		PlayerPrefs.SetInt ("TARGETALEVELSAVE", 0);
		PlayerPrefs.SetInt ("balasration", 0);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
