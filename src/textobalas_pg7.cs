using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// HUD text of the rockets held, kept in balasrecamara.
/// </summary>
public class textobalas_pg7 : MonoBehaviour {
	public static int balasrecamara;

	void Update () {
		GetComponent<Text> ().text = balasrecamara.ToString ();
	}
}
