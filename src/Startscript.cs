using UnityEngine;

/// <summary>
/// Sets fixed health and empties every weapon at scene start, ignoring saved values.
/// </summary>
public class Startscript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
			//Vida es el numero total de vida que el player tendra
		Vida.vida = 40;
        //cambie el 30 y 90 al valor que desees darle de balas iniciales de la escena
		textobalas_pistola.balascargador = 0;
		textobalas_pistola.balasrecamara = 0;


		textobalas_metralleta.balascargador = 0;
        textobalas_metralleta.balasrecamara = 0;

		textobalas_psg1.balasrecamara = 0;
		textobalas_RATION.balasrecamara = 0;

		textobalas_pg7.balasrecamara = 0;
		textobalas_TargetaLv.balasrecamara = 0;
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
