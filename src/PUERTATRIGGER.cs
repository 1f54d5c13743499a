/*
 * Door trigger that plays a clip on Puerta when a Player- or Enemy-tagged collider enters or
 * leaves. The clip depends on whether the static textobalas_TargetaLv.balasrecamara is at least
 * nupuerta.
 */
using UnityEngine;

public class PUERTATRIGGER : MonoBehaviour {
	public Animation Puerta;
	public int nupuerta;
	void OnTriggerEnter(Collider other){
		if (other.transform.tag == "Player" || other.transform.tag == "Enemy"){
			// Example: with nupuerta 2, a count of 1 plays luzroja and a count of 2 or more plays
			// abierto.
			if (textobalas_TargetaLv.balasrecamara < nupuerta){
			Puerta.Play("luzroja",PlayMode.StopAll);
			
			}
			
			else{
		Puerta.Play("abierto",PlayMode.StopAll);
            }
		}
	}
	void OnTriggerExit(Collider other){
		if (other.transform.tag == "Player" || other.transform.tag == "Enemy"){
			if(textobalas_TargetaLv.balasrecamara < nupuerta){
			Puerta.Play("cerrado",PlayMode.StopAll);
		}
			else{
		Puerta.Play("cerrando",PlayMode.StopAll);
            }
		}
	}
}
