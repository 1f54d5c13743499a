using UnityEngine;

public class MaterialTermico : MonoBehaviour {
	public Material[] materialluminoso; 
	public Material[] mimaterial; 
	public Renderer mirend;
	public GameObject manager;
	// Use this for initialization
	void Start () {
		mirend = GetComponent<Renderer> ();
		// The original materials are kept so they can be restored when item 4 is deselected.
		mimaterial = mirend.materials; 
	}
	
	// Update is called once per frame
	void Update () {
		// Only item 4 on the MENU shows materialluminoso. Any other item restores the originals.
		if (manager.GetComponent<MENU> ().item == 4) {
			mirend.materials = materialluminoso;
		} else {
			mirend.materials = mimaterial;
		}
	}
}
