using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// HUD text of the rations held, kept in balasrecamara.
/// </summary>
public class textobalas_RATION : MonoBehaviour {
	public static int balasrecamara;

	void Update () {
		GetComponent<Text> ().text = balasrecamara.ToString ();
	}
}
