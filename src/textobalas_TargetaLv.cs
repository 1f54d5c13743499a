using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// HUD text of the key card level held, kept in balasrecamara.
/// </summary>
public class textobalas_TargetaLv : MonoBehaviour {
	public static int balasrecamara;

	void Update () {
		GetComponent<Text> ().text = balasrecamara.ToString ();
	}
}
