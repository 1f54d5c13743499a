using UnityEngine;

public class Qualitysettings : MonoBehaviour {

	//INSTRUCCIONES
	//agrega al panel "MainMenu" este codigo y asegurate que pongan los niveles en el "building setting" 
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Draws one button per quality level every GUI frame; choosing one applies it and loads the
	/// main menu.
	/// </summary>
	void OnGUI () 
	{
		string[] names = QualitySettings.names;
		// The area is sized in screen fractions, so buttons scale with resolution; each button is
		// a tenth of the screen high.
		GUILayout.BeginArea (new Rect (Screen.width*0.4f, Screen.height*0.2f, Screen.width * 0.25f, Screen.height * 0.9f));
		//guilayout, you can use void Start or other to call  a key "startgame button"
		for (int i = 0; i < names.Length; i++)
		{        
		    if (GUILayout.Button (names [i],GUILayout.Height(Screen.height *0.1f)))
		    {        
		        // Passing true also applies expensive changes such as anti-aliasing immediately.
		        QualitySettings.SetQualityLevel (i, true);
					//load the levels ej: "Application.LoadLevel (1)" ya saben 0 es su menu de el principio y 1 en adelante es el primer level y asi
		        Application.LoadLevel ("PRINCIPAL");
		    }        
		}
		GUILayout.EndArea ();
	}
}
