// Stand-in for the Unity engine (a host program, not rebuilt here): objects, GameObjects and components.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destruido;

		/// <summary>
		/// Copies the original's whole GameObject at the given place and returns the copy's
		/// matching component, or the copy itself.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var fuente = original is Component c ? c.gameObject : original as GameObject;
			var copia = new GameObject(fuente.name) { tag = fuente.tag, layer = fuente.layer, activo = fuente.activo };
			copia.componentes.Clear();
			foreach (var componente in fuente.componentes) {
				copia.Agregar(componente.Copiar());
			}
			copia.transform.position = position;
			copia.transform.rotation = rotation;
			return original is Component ? copia.GetComponent(original.GetType()) as T : copia as T;
		}

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Motor.porDestruir.Add(obj);
		}

		public static bool operator ==(Object a, Object b)
		{
			bool anulo = a is null || a.destruido;
			bool bnulo = b is null || b.destruido;
			return anulo || bnulo ? anulo && bnulo : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => o != null;
		public override bool Equals(object otro) => otro is Object o && this == o;
		public override int GetHashCode() => base.GetHashCode();
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal bool activo = true;
		internal readonly List<Component> componentes = new List<Component>();
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			Agregar(new Transform());
			Motor.escena.Add(this);
		}

		public bool activeSelf => activo;
		public GameObject gameObject => this;
		public void SetActive(bool value) => activo = value;

		public static GameObject Find(string name) => Motor.escena.Find(o => o.activo && !o.destruido && o.name == name);
		public static GameObject FindWithTag(string tag) => Motor.escena.Find(o => o.activo && !o.destruido && o.tag == tag);
		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);

		public T GetComponent<T>() where T : Component => GetComponent(typeof(T)) as T;
		public Component GetComponent(Type type) => componentes.Find(type.IsInstanceOfType);

		/// <summary>
		/// Adding a RectTransform puts it in place of the object's Transform.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var componente = new T();
			if (componente is Transform nuevo) {
				nuevo.position = transform.position;
				nuevo.rotation = transform.rotation;
				nuevo.localScale = transform.localScale;
				componentes.Remove(transform);
			}
			Agregar(componente);
			return componente;
		}

		internal void Agregar(Component componente)
		{
			componente.gameObject = this;
			if (componente is Transform t) {
				componentes.Insert(0, t);
				transform = t;
			} else {
				componentes.Add(componente);
			}
		}

		/// <summary>
		/// Calls the named method on every component that has one, with the value or with no
		/// parameter; an inactive object gets no message.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!activo) {
				return;
			}
			foreach (var componente in componentes.ToArray()) {
				Motor.Llamar(componente, methodName, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool iniciado;
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal Component Copiar()
		{
			var copia = (Component)MemberwiseClone();
			copia.iniciado = false;
			return copia;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) => Motor.IniciarCorrutina(this, routine);
	}
}
