/*
 * Start runs as a coroutine: after tiempo seconds it activates objetoactivar, once.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class activartiempo : MonoBehaviour{
	public float tiempo;
	public GameObject objetoactivar;
	public virtual IEnumerator Start(){
		yield return new WaitForSeconds(tiempo);
		objetoactivar.SetActive(true);
	}
	public virtual void Update(){
	}
}
