/*
 * Works like TEXTO_DESCRIPTIVO, but with two buttons: one activates Objetonowloading and loads the
 * scene named NombreLevel, and the other advances. Before the text is finished, the second button
 * only reveals the whole text; once close is set, it deactivates Camara, activates NextObject and
 * disables this object. With NextTiempoboolean set, neither button is drawn, and tiempofunction
 * advances after NextTiempo seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
[System.Serializable]
public class TEXTO_DESCRIPTIVO_OPCION : MonoBehaviour{
	public GUISkin myskin;
	public GameObject Camara;
	public float tamanoletra;
	public float textoLargo;
	public string ENGLISHText;
	public string SPANISHText;
	public GameObject actor;
	public string animacion;
	private string Text;
	private bool close;
	public bool FIN;
	public GameObject NextObject;
	public bool NextTiempoboolean;
	public float NextTiempo;
	public bool textosi;
	public string NombreLevel;
	public GameObject Objetonowloading;
	public TEXTO_DESCRIPTIVO_OPCION(){
		FIN = true;
		 textosi = true;

	}
	public virtual void OnGUI(){
		const  bool si = true;
		if( textosi == si){
		GUI.skin = myskin;
		var width = Screen.width;
		var height = Screen.height;
		var anchocolumna = width/5.5f;
		var altofila = height/4.5f;
		GUI.skin.button.fontSize = ((int)(anchocolumna*tamanoletra));
		GUI.skin.box.fontSize = ((int)(anchocolumna*tamanoletra));
		if( MENU_IDIOMA.english == si){
			Text = ENGLISHText;
		}
		else{
			Text = SPANISHText;
		}
		// textoLargo is the visible character count, growing by 40 per second in Update. The
		// zero-size TextField only serves to cut Text to that length.
		var texto = GUI.TextField (new Rect ( 0, 0, 0, 0 ), Text, ((int)textoLargo));
		GUI.Box (new Rect(0.5f*anchocolumna,3.5f*altofila,4.5f*anchocolumna,1*altofila), texto);
		if(!close && !NextTiempoboolean ){
			if(GUI.Button (new Rect(0.5f*anchocolumna,4.2f*altofila,2*anchocolumna,0.3f*altofila), "No, STAR MISSION NOW")){
				Objetonowloading.SetActive(true);
				Application.LoadLevel(NombreLevel);
			}
			if(GUI.Button(new Rect(3*anchocolumna,4.2f*altofila,2*anchocolumna,0.3f*altofila), "Read Mission Report")){
				textoLargo = 400;
				close = true;
			}
		}
		// Reaching the full text sets close just as the button does; for example, a 120-character
		// line finishes after 3 seconds.
		if(texto == Text){
			textoLargo = 400;
			close = true;
		}
		// Both buttons are redrawn at the same rects, so the player sees the same pair; only the
		// second button's action changes.
		if(close == si  && !NextTiempoboolean){ 
		if(GUI.Button (new Rect(0.5f*anchocolumna,4.2f*altofila,2*anchocolumna,0.3f*altofila), "NO, STAR MISSION NOW")){
			Objetonowloading.SetActive(true);
			Application.LoadLevel(NombreLevel);
		}
			if(GUI.Button(new Rect(3*anchocolumna,4.2f*altofila,2*anchocolumna,0.3f*altofila), "Read Mission Report")){
				Camara.SetActive(false);
				textoLargo = 0;
				NextObject.SetActive(true);
				close = false;
				gameObject.SetActive(false);
			}
		}
		}
	}
	public virtual void Start(){
		const bool si = true; 
		textoLargo = 0;
		actor.GetComponent<Animation>().Play(animacion,PlayMode.StopAll);
		Camara.SetActive(true);
		if(NextTiempoboolean == si){
			StartCoroutine(tiempofunction());
		}
	}
	public virtual void Update(){
		textoLargo += Time.deltaTime*40;
	}
	public virtual IEnumerator tiempofunction(){
		yield return new WaitForSeconds(NextTiempo);
		Camara.SetActive(false);
		textoLargo = 0;
		NextObject.SetActive(true);
		close = false;
		gameObject.SetActive(false);
	}
}
