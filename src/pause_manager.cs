using UnityEngine;

/// <summary>
/// MENU keeps time stopped while pause is set.
/// </summary>
public class pause_manager : MonoBehaviour {
	public bool pause;

	/// <summary>
	/// Used by the pause button: each press toggles the pause.
	/// </summary>
	public void pausar () {
		pause = !pause;
	}
}
