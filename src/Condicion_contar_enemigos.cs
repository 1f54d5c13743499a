using UnityEngine;

/// <summary>
/// Counts the level's objectives (targets hit, soldiers down) and shows Goal once objetivos
/// reaches objetivosnecesarios.
/// </summary>
public class Condicion_contar_enemigos : MonoBehaviour {
	public int objetivos;
	public int objetivosnecesarios;
	public GameObject Goal;

	void Update () {
		if (objetivos >= objetivosnecesarios) {
			Goal.SetActive (true);
		}
	}
}
