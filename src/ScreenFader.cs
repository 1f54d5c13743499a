/*
 * Covers the screen with fadeOutTexture, drawn at an alpha that OnGUI moves toward 0 or 1. fadeIn
 * and fadeOut only set that direction.
 */
using UnityEngine;
[System.Serializable]
public class ScreenFader : MonoBehaviour{
	public Texture2D fadeOutTexture;
	public float fadeSpeed;
	public int drawDepth;
	private float alpha;
	private int fadeDir;
	public ScreenFader(){
		fadeSpeed = 0.3f;
		drawDepth = -1000;
		alpha = 1.0f;
		fadeDir = -1;
	}
	public virtual void OnGUI(){
		// At 0.3 per second, a full fade from 1 to 0 takes about 3.3 seconds.
		alpha += fadeDir * fadeSpeed * Time.deltaTime;	
		alpha = Mathf.Clamp01(alpha);	
		GUI.color = (new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha));
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), fadeOutTexture);
	}
	public virtual void fadeIn(){
		 fadeDir = -1;
	}
	public virtual void fadeOut(){
		 fadeDir = 1;	
	}
	public virtual void Start(){
		alpha = 1;
		fadeIn();
	}
}
