using UnityEngine;

/// <summary>
/// The shared alarm. Cameras and guards put contador back to 10 on every frame that they see the
/// player; while the alarm is on it counts down, and at 0 the alarm ends.
/// </summary>
public class ALARMA : MonoBehaviour {
	public bool alarma;
	public float contador;

	void Update () {
		if (alarma) {
			contador -= Time.deltaTime;
			if (contador <= 0) {
				alarma = false;
			}
		}
	}
}
