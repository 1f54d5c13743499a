/*
 * Restores the player when a scene starts. It resets Vida.vida to 40 and loads each weapon's
 * static ammo count and the card level from the PlayerPrefs keys written by TRIGGERASCENSOR. It
 * then moves Player and Camaraplayer to one of four start transforms chosen by posicionstart.
 */
using UnityEngine;

public class StartscriptHF3 : MonoBehaviour {
	public GameObject intro;
	public Transform posPlayerStart0;
	public Transform posCameraStart0;
	public Transform posPlayerStart1;
	public Transform posCameraStart1;
	public Transform posPlayerStart2;
	public Transform posCameraStart2;
	public Transform posPlayerStart3;
	public Transform posCameraStart3;
	public Transform Player;
	public Transform Camaraplayer;
	void Start () {
		Vida.vida = 40;
		// GetInt returns 0 for a key that was never saved, so a first run starts with empty
		// weapons and card level 0.
		textobalas_pistola.balascargador = PlayerPrefs.GetInt("balaspistolacargador");
		textobalas_pistola.balasrecamara = PlayerPrefs.GetInt("balaspistolarecamara");
		textobalas_metralleta.balascargador = PlayerPrefs.GetInt("balasmetralletacargador");
		textobalas_metralleta.balasrecamara = PlayerPrefs.GetInt("balasmetralletarecamara");
		textobalas_psg1.balasrecamara = PlayerPrefs.GetInt("balaspsg1");
		textobalas_RATION.balasrecamara = PlayerPrefs.GetInt("balasration");
		textobalas_pg7.balasrecamara = PlayerPrefs.GetInt("balasrpg");
		textobalas_TargetaLv.balasrecamara = PlayerPrefs.GetInt("TARGETALEVELSAVE");
		
	// Only value 0 also turns on intro. A value outside 0 to 3 matches no branch, and Player and
	// the camera stay where the scene placed them.
	if (PlayerPrefs.GetInt ("posicionstart")== 0){
			intro.SetActive(true);
			Player.position = posPlayerStart0.position;
			Player.rotation = posPlayerStart0.rotation;
			Camaraplayer.position = posCameraStart0.position;
			Camaraplayer.rotation = posCameraStart0.rotation;
		}
		// These are separate ifs and the key is reread each time, but a single value matches at
		// most one branch, so only one set of transforms is applied.
		if (PlayerPrefs.GetInt ("posicionstart")== 1){
			Player.position = posPlayerStart1.position;
			Player.rotation = posPlayerStart1.rotation;
			Camaraplayer.position = posCameraStart1.position;
			Camaraplayer.rotation = posCameraStart1.rotation;
		}
		if (PlayerPrefs.GetInt ("posicionstart")== 2){
			Player.position = posPlayerStart2.position;
			Player.rotation = posPlayerStart2.rotation;
			Camaraplayer.position = posCameraStart2.position;
			Camaraplayer.rotation = posCameraStart2.rotation;
		}
		if (PlayerPrefs.GetInt ("posicionstart")== 3){
			Player.position = posPlayerStart3.position;
			Player.rotation = posPlayerStart3.rotation;
			Camaraplayer.position = posCameraStart3.position;
			Camaraplayer.rotation = posCameraStart3.rotation;
		}
		

		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
