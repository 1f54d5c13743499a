/*
 * Shows each weapon button only while its static flag is true, checked every frame. Because the
 * flags are static, any script can unlock a weapon by setting GetPistola, GetMETRALLETA, GetRPG or
 * GetPSG.
 */
using UnityEngine;

public class GetObjectMENU : MonoBehaviour {
	public GameObject pistolaboton;
	public static bool GetPistola = false;
	public static bool GetMETRALLETA;
	public GameObject metralletaboton;
	public static bool GetRPG;
	public GameObject rpgboton;
	public static bool GetPSG;
	public GameObject psgboton;
	// Use this for initialization

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (GetPistola == true) {
			pistolaboton.SetActive (true);
		} else {
			pistolaboton.SetActive (false);
		}
		if (GetMETRALLETA == true) {
			metralletaboton.SetActive (true);
		} else {
			metralletaboton.SetActive (false);
		}
		if (GetRPG == true) {
			rpgboton.SetActive (true);
		} else {
			rpgboton.SetActive (false);
		}
		if (GetPSG == true) {
			psgboton.SetActive (true);
		} else {
			psgboton.SetActive (false);
		}

	}
}
