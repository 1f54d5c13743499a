/*
 * Elevator trigger. A Player-tagged collider entering sets detente on Detenteobjeto's
 * lavariableDETENTE and shows Textoascensor. Leaving the trigger or botoncancel clears both. Each
 * button stores poslevel as posicionstart, a scene name under SAVELEVEL, and the static ammo and
 * card counts. It then clears detente, shows Objetoloading and loads a scene, where StartscriptHF3
 * reads the same keys back.
 */
using UnityEngine;

public class TRIGGERASCENSOR : MonoBehaviour {
	//este objeto en detente variable estara en todos los triggers para que cuando estemo en zona alguna de estos puntos el Player no podra moverse hacia adelante
	public GameObject Detenteobjeto;
	//se asigna con el level a cargar ejemplo: "PROFESSIONALEXAM"
	public string Levetoload1;
	/// <summary>
	/// Scene name that boton1B both saves under SAVELEVEL and loads.
	/// </summary>
	public string Levetoload1B;
	/// <summary>
	/// boton2B saves this name under SAVELEVEL but loads the fixed scene scifiSCENARIO.
	/// </summary>
	public string Levetoload2B;
	public GameObject Objetoloading;
	public GameObject Textoascensor;
	/// <summary>
	/// Saved as posicionstart. StartscriptHF3 uses values 0 to 3 to pick its start transforms, and
	/// 0 also enables its intro.
	/// </summary>
	public int poslevel;

	public void boton1(){
		PlayerPrefs.SetInt ("posicionstart", poslevel);
		PlayerPrefs.SetString ("SAVELEVEL", Levetoload1);
		// Each static count goes to its own key, matching what StartscriptHF3 reads. Pistol and
		// machine gun store both cargador and recamara counts, while the other items store only
		// recamara.
		PlayerPrefs.SetInt ("balaspistolacargador", textobalas_pistola.balascargador);
		PlayerPrefs.SetInt ("balaspistolarecamara", textobalas_pistola.balasrecamara);
		PlayerPrefs.SetInt ("balasmetralletacargador", textobalas_metralleta.balascargador);
		PlayerPrefs.SetInt ("balasmetralletarecamara", textobalas_metralleta.balasrecamara);
		PlayerPrefs.SetInt ("balasrpg", textobalas_pg7.balasrecamara);
		PlayerPrefs.SetInt ("balaspsg1", textobalas_psg1.balasrecamara);
		PlayerPrefs.SetInt ("TARGETALEVELSAVE", textobalas_TargetaLv.balasrecamara);
		PlayerPrefs.SetInt ("balasration", textobalas_RATION.balasrecamara);
		// detente is cleared before the load, the same as in botoncancel and OnTriggerExit.
		Detenteobjeto.GetComponent<lavariableDETENTE>().detente = false;
			Objetoloading.SetActive(true);
			// Loading by name needs the scene to be listed in the build settings.
			Application.LoadLevel (Levetoload1);
		
	}
	public void boton1B(){
		PlayerPrefs.SetInt ("posicionstart", poslevel);
		PlayerPrefs.SetString ("SAVELEVEL", Levetoload1B);
		PlayerPrefs.SetInt ("balaspistolacargador", textobalas_pistola.balascargador);
		PlayerPrefs.SetInt ("balaspistolarecamara", textobalas_pistola.balasrecamara);
		PlayerPrefs.SetInt ("balasmetralletacargador", textobalas_metralleta.balascargador);
		PlayerPrefs.SetInt ("balasmetralletarecamara", textobalas_metralleta.balasrecamara);
		PlayerPrefs.SetInt ("balasrpg", textobalas_pg7.balasrecamara);
		PlayerPrefs.SetInt ("balaspsg1", textobalas_psg1.balasrecamara);
		PlayerPrefs.SetInt ("TARGETALEVELSAVE", textobalas_TargetaLv.balasrecamara);
		PlayerPrefs.SetInt ("balasration", textobalas_RATION.balasrecamara);
		Detenteobjeto.GetComponent<lavariableDETENTE>().detente = false;
		Objetoloading.SetActive(true);
		Application.LoadLevel (Levetoload1B);
		
	}
	public void boton2B(){
		PlayerPrefs.SetInt ("posicionstart", poslevel);
		PlayerPrefs.SetString ("SAVELEVEL", Levetoload2B);
		PlayerPrefs.SetInt ("balaspistolacargador", textobalas_pistola.balascargador);
		PlayerPrefs.SetInt ("balaspistolarecamara", textobalas_pistola.balasrecamara);
		PlayerPrefs.SetInt ("balasmetralletacargador", textobalas_metralleta.balascargador);
		PlayerPrefs.SetInt ("balasmetralletarecamara", textobalas_metralleta.balasrecamara);
		PlayerPrefs.SetInt ("balasrpg", textobalas_pg7.balasrecamara);
		PlayerPrefs.SetInt ("balaspsg1", textobalas_psg1.balasrecamara);
		PlayerPrefs.SetInt ("TARGETALEVELSAVE", textobalas_TargetaLv.balasrecamara);
		PlayerPrefs.SetInt ("balasration", textobalas_RATION.balasrecamara);
		Detenteobjeto.GetComponent<lavariableDETENTE>().detente = false;
		Objetoloading.SetActive(true);
		Application.LoadLevel ("scifiSCENARIO");
		
	}
//para cancel y solo quedarse en el level
	public void botoncancel(){
		Detenteobjeto.GetComponent<lavariableDETENTE>().detente = false;
		Textoascensor.SetActive(false);
	}
	void OnTriggerEnter(Collider other){
		if (other.transform.tag == "Player"){
			// detente stays true while the player is inside, until a button, botoncancel or
			// OnTriggerExit clears it.
			Detenteobjeto.GetComponent<lavariableDETENTE>().detente = true;
			Textoascensor.SetActive(true);
		}
	}
	void OnTriggerExit(Collider other){
		if (other.transform.tag == "Player"){
			Detenteobjeto.GetComponent<lavariableDETENTE>().detente = false;
			Textoascensor.SetActive(false);
		}
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
