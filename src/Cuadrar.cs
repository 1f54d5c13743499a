/*
 * Resizes this object's RectTransform every frame to a square whose side is tamano times the
 * screen width.
 */
using UnityEngine;
[System.Serializable]
public class Cuadrar : MonoBehaviour{
	public float tamano;
	public Cuadrar(){
		tamano = 0.3f;
	}
	public virtual void Start(){
	}
	public virtual void Update(){
		var size = Screen.width*tamano;
		var rt = gameObject.GetComponent<RectTransform>();			
		rt.sizeDelta = new Vector2(size , size);
	}
}
