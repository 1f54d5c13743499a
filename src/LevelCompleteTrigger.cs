/*
 * When a Player-tagged collider enters, it updates saved progress, shows complete, hides
 * grupoenemigos and cosasdejuego, and destroys this trigger.
 */
using UnityEngine;
[System.Serializable]
public class LevelCompleteTrigger : MonoBehaviour{
	public int levelnumbernext;
	public GameObject complete;
	public GameObject grupoenemigos;
	public GameObject cosasdejuego;
	public virtual void Start(){
		levelnumbernext = Application.loadedLevel+1;
	}
	public virtual void OnTriggerEnter( Collider other ){
		if(( other.tag == "Player")){
			// Only raises LastLevel, so replaying an earlier level keeps later progress.
			if(PlayerPrefs.GetInt("LastLevel") < levelnumbernext){
				PlayerPrefs.SetInt("LastLevel", levelnumbernext );
			}
			complete.SetActive(true);
			grupoenemigos.SetActive(false);	
			cosasdejuego.SetActive(false);	
			GameObject.Destroy(gameObject);
		}
	}
}
