using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// HUD text of the submachine gun: balasrecamara is in the chamber and is what a shot spends,
/// balascargador is the reserve that a reload takes from.
/// </summary>
public class textobalas_metralleta : MonoBehaviour {
	public static int balascargador;
	public static int balasrecamara;

	void Update () {
		GetComponent<Text> ().text = balasrecamara + "/" + balascargador;
	}
}
