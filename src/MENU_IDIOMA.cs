/*
 * Draws an immediate-mode panel with the mission text in the selected language and two language
 * buttons. The choice is kept in the static english flag, which the dialogue scripts read.
 */
using UnityEngine;
[System.Serializable]
public class MENU_IDIOMA : MonoBehaviour{
	public GUIStyle BOTONLILA;
	public GUIStyle Spain;
	public GUIStyle SpainSel;
	public GUIStyle Eng;
	public GUIStyle EngSel;
	static public bool english = true;
	static public string misiontextEN;
	static public string misiontextES;
	public virtual void Start(){
	}
	public virtual void Update(){
	}
	public virtual void OnGUI(){
		const bool si = true;
		var width = Screen.width;
		var height = Screen.height;
		// Font size follows screen width: at 1000 pixels wide it is 20.
		BOTONLILA.fontSize = ((int)(0.02f*width));
		if( english == si ){
			GUI.Box (new Rect(0.68f*width,0.32f*height,0.26f*width,0.21f*height), misiontextEN, BOTONLILA);   
		}
		else{
			GUI.Box (new Rect(0.68f*width,0.32f*height,0.26f*width,0.21f*height), misiontextES, BOTONLILA);   
		}	
		GUI.Box (new Rect(0.68f*width,0.55f*height,0.25f*width,0.2f*height), "LANGUAGE", BOTONLILA);   
		// Each branch draws the selected style for the active language and the plain style for the
		// other, so the highlight marks the current choice. Clicking either button sets the flag.
		if( english == si ){
			if(GUI.Button (new Rect(0.68f*width,0.63f*height,0.125f*width,0.12f*height), string.Empty, EngSel)){
				english = si;
			}
			if(GUI.Button (new Rect(0.805f*width,0.63f*height,0.125f*width,0.12f*height), string.Empty, Spain)){
				english = false;
			}
		}
		else{
			if(GUI.Button (new Rect(0.68f*width,0.63f*height,0.125f*width,0.12f*height), string.Empty, Eng)){
				english = si;
			}
			if(GUI.Button (new Rect(0.805f*width,0.63f*height,0.125f*width,0.12f*height), string.Empty, SpainSel)){
				english = false;
			}
		}
	}
}
