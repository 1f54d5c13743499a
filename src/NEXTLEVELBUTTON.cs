using UnityEngine;

public class NEXTLEVELBUTTON : MonoBehaviour {
    public GameObject loadobject;
    /// <summary>
    /// The loading object is shown before the synchronous load, which takes the scene name from the
    /// button's argument.
    /// </summary>
    public void botonnextlevel(string levelload)
    {
        loadobject.SetActive(true);
        Application.LoadLevel(levelload);
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
