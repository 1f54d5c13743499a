using UnityEngine;

public class MenuPrincipalHF : MonoBehaviour {
	public GameObject loading;
	/// <summary>
	/// Loads the scene name saved under SAVELEVEL, or avion while none is saved, showing the loading
	/// panel first.
	/// </summary>
	public  void continuegame(){
		loading.SetActive (true);
		Application.LoadLevel (PlayerPrefs.GetString ("SAVELEVEL", "avion"));
	}
	public void newgame(){
		loading.SetActive (true);
		Application.LoadLevel ("avion");
	}
	public void qUALLITYOPTIONS(){
		loading.SetActive (true);
		Application.LoadLevel ("QUALITY");
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void VRMISSION(){
		// Opens an external store page without showing the loading panel.
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.BellaNia.VrSneakingMission2");
	}
}
