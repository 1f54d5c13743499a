/*
 * Shows a dialogue line that types itself out: Update grows textoLargo by 40 per second, and OnGUI
 * uses it as the maximum length of a zero-size TextField, so only that many characters appear in
 * the box. Start plays the actor animation and activates Camara. Finishing, by button or by timer,
 * deactivates Camara, activates NextObject and disables this object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
[System.Serializable]
public class TEXTO_DESCRIPTIVO : MonoBehaviour{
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
	public TEXTO_DESCRIPTIVO(){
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
		var texto = GUI.TextField (new Rect ( 0, 0, 0, 0 ), Text, ((int)textoLargo));
		GUI.Box (new Rect(0.5f*anchocolumna,3.5f*altofila,4.5f*anchocolumna,1*altofila), texto);
		// The first Next press skips the typing by setting textoLargo to 400, which shows the
		// whole text when it is no longer than that.
		if(!close && !NextTiempoboolean && GUI.Button(new Rect(4.2f*anchocolumna,4.2f*altofila,0.7f*anchocolumna,0.3f*altofila), "Next")){
			textoLargo = 400;
			close = true;
		}
		// Once the cut string equals the full text, typing is done, and close gives the button its
		// finishing role.
		if(texto == Text){
			textoLargo = 400;
			close = true;
		}
		if(close == si  && !NextTiempoboolean){ 
			if(GUI.Button(new Rect(4.2f*anchocolumna,4.2f*altofila,0.7f*anchocolumna,0.3f*altofila), "Next")){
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
