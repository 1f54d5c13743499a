using UnityEngine;

public class LOADLEVEL_ACTIVAR : MonoBehaviour {
	public string NombreLevel;
	// Use this for initialization
	void Start () {
		// The load happens in Start, so it runs the first time this object becomes active.
		Application.LoadLevel (NombreLevel);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
