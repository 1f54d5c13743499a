using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// HUD text of the rifle rounds held, kept in balasrecamara.
/// </summary>
public class textobalas_psg1 : MonoBehaviour {
	public static int balasrecamara;

	void Update () {
		GetComponent<Text> ().text = balasrecamara.ToString ();
	}
}
