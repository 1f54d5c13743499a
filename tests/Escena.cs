using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds its own level: the engine's scene, time, input and saves start empty, and so
/// do the game's shared counts.
/// </summary>
public abstract class Escena
{
	protected Escena()
	{
		Motor.Limpiar();
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Vida.vida = 40;
		textobalas_pistola.balascargador = textobalas_pistola.balasrecamara = 0;
		textobalas_metralleta.balascargador = textobalas_metralleta.balasrecamara = 0;
		textobalas_psg1.balasrecamara = textobalas_RATION.balasrecamara = textobalas_pg7.balasrecamara = textobalas_TargetaLv.balasrecamara = 0;
		MENU_IDIOMA.english = true;
	}

	protected static GameObject Objeto(string nombre, float x = 0, float y = 0, float z = 0)
	{
		var objeto = new GameObject(nombre);
		objeto.transform.position = new Vector3(x, y, z);
		return objeto;
	}

	/// <summary>
	/// Sets each GameObject, Transform and GUIStyle field that the scene would set and the test leaves
	/// empty to an object of its own, named after the field.
	/// </summary>
	protected static T Rellenar<T>(T componente) where T : Component
	{
		foreach (var campo in typeof(T).GetFields()) {
			if (campo.FieldType == typeof(GameObject) && campo.GetValue(componente) == null) {
				campo.SetValue(componente, Objeto(campo.Name));
			} else if (campo.FieldType == typeof(Transform) && campo.GetValue(componente) == null) {
				campo.SetValue(componente, Objeto(campo.Name).transform);
			} else if (campo.FieldType == typeof(GUIStyle)) {
				campo.SetValue(componente, new GUIStyle());
			}
		}
		return componente;
	}

	protected static ControlenC Jugador(float x = 0, float z = 0)
	{
		var jugador = Objeto("PLAYER", x, 0, z);
		jugador.tag = "Player";
		jugador.AddComponent<BoxCollider>();
		jugador.AddComponent<CharacterController>();
		var control = jugador.AddComponent<ControlenC>();
		control.anim = jugador.AddComponent<Animator>();
		control.cameraTransform = Objeto("camara").transform;
		return control;
	}

	/// <summary>
	/// The last copy that Instantiate made of the object of that name.
	/// </summary>
	protected static GameObject Copia(string nombre) => Motor.objetos.Last(o => o.name == nombre);

	protected static void Fotogramas(int cuantos, float paso = 1f / 60)
	{
		for (int i = 0; i < cuantos; i++) {
			Motor.Fotograma(paso);
		}
	}

	protected static void Segundos(float segundos) => Fotogramas((int)Math.Round(segundos * 60));

	protected static void Cerca(Vector3 esperado, Vector3 real, float margen = 0.05f)
	{
		Assert.True(Vector3.Distance(esperado, real) < margen, $"expected {esperado}, got {real}");
	}
}
