// Stand-in for the Unity engine (a host program, not rebuilt here): the host's part, the scene and the frame
// loop that the engine runs, and the way it calls the scripts' methods by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Motor
	{
		internal static readonly List<GameObject> escena = new List<GameObject>();
		internal static readonly HashSet<Object> porDestruir = new HashSet<Object>();
		static readonly List<Corrutina> corrutinas = new List<Corrutina>();
		static int fotograma;

		class Corrutina
		{
			public MonoBehaviour dueno;
			public IEnumerator rutina;
			public float hasta;
			public int desde;
		}

		/// <summary>
		/// The scene's objects, for the host to read.
		/// </summary>
		public static IReadOnlyList<GameObject> objetos => escena;

		/// <summary>
		/// Clears the scene for a new level or a test.
		/// </summary>
		public static void Limpiar()
		{
			escena.Clear();
			porDestruir.Clear();
			corrutinas.Clear();
			Input.Limpiar();
			GUI.clic = null;
		}

		/// <summary>
		/// The host's click, a screen point for the next frame.
		/// </summary>
		public static void Clic(Vector2 punto) => GUI.clic = punto;

		/// <summary>
		/// Runs one frame as the engine would.
		/// </summary>
		public static void Fotograma(float paso = 1f / 60)
		{
			fotograma++;
			Time.deltaTime = paso * Time.timeScale;
			Time.tiempo += Time.deltaTime;
			foreach (var script in Scripts()) {
				if (!script.iniciado && Vivo(script)) {
					script.iniciado = true;
					if (Llamar(script, "Start", null) is IEnumerator rutina) {
						script.StartCoroutine(rutina);
					}
				}
			}
			Enviar("FixedUpdate");
			Enviar("Update");
			foreach (var corrutina in corrutinas.ToArray()) {
				if (!Vivo(corrutina.dueno, false)) {
					corrutinas.Remove(corrutina);
				} else if (fotograma > corrutina.desde && Time.tiempo >= corrutina.hasta) {
					corrutinas.Remove(corrutina);
					Seguir(corrutina);
				}
			}
			foreach (var objeto in escena.Where(o => o.activo).ToArray()) {
				foreach (var agente in objeto.componentes.OfType<NavMeshAgent>().Where(a => a.enabled)) {
					agente.Mover(Time.deltaTime);
				}
				foreach (var cuerpo in objeto.componentes.OfType<Rigidbody>()) {
					cuerpo.transform.position += cuerpo.velocity * Time.deltaTime;
				}
			}
			GUI.textosMostrados.Clear();
			Enviar("OnGUI");
			foreach (var obj in porDestruir) {
				obj.destruido = true;
				if (obj is GameObject objeto) {
					objeto.componentes.ForEach(c => c.destruido = true);
					escena.Remove(objeto);
				} else if (obj is Component componente) {
					componente.gameObject.componentes.Remove(componente);
				}
			}
			porDestruir.Clear();
			Input.pulsados.Clear();
			Input.soltados.Clear();
			GUI.clic = null;
		}

		internal static void IniciarCorrutina(MonoBehaviour dueno, IEnumerator rutina)
		{
			Seguir(new Corrutina { dueno = dueno, rutina = rutina });
		}

		static void Seguir(Corrutina corrutina)
		{
			if (corrutina.rutina.MoveNext()) {
				corrutina.hasta = Time.tiempo + (corrutina.rutina.Current is WaitForSeconds espera ? espera.segundos : 0);
				corrutina.desde = fotograma;
				corrutinas.Add(corrutina);
			}
		}

		static MonoBehaviour[] Scripts() => escena.SelectMany(o => o.componentes.OfType<MonoBehaviour>()).ToArray();

		static bool Vivo(MonoBehaviour script, bool contarEnabled = true)
		{
			return !script.destruido && (script.enabled || !contarEnabled) && script.gameObject.activo && !script.gameObject.destruido;
		}

		static void Enviar(string metodo)
		{
			foreach (var script in Scripts()) {
				if (script.iniciado && Vivo(script)) {
					Llamar(script, metodo, null);
				}
			}
		}

		/// <summary>
		/// Calls the named method, public or private, with the value given or with no parameter.
		/// </summary>
		internal static object Llamar(Component destino, string nombre, object valor)
		{
			for (var tipo = destino.GetType(); tipo != null; tipo = tipo.BaseType) {
				foreach (var metodo in tipo.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (metodo.Name != nombre) {
						continue;
					}
					var parametros = metodo.GetParameters();
					object[] argumentos = null;
					if (parametros.Length == 1 && valor != null && parametros[0].ParameterType.IsInstanceOfType(valor)) {
						argumentos = new[] { valor };
					} else if (parametros.Length != 0) {
						continue;
					}
					try {
						return metodo.Invoke(destino, argumentos);
					} catch (TargetInvocationException e) {
						ExceptionDispatchInfo.Capture(e.InnerException).Throw();
					}
				}
			}
			return null;
		}
	}
}
