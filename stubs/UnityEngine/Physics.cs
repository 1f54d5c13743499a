// Stand-in for the Unity engine (a host program, not rebuilt here): colliders, rays, bodies and contacts.
using System;

namespace UnityEngine
{
	public static class Physics
	{
		public static readonly Vector3 gravity = new Vector3(0, -9.81f, 0);

		/// <summary>
		/// The nearest enabled collider of an active object whose layer is in the mask; a collider
		/// that the ray starts inside is not hit.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = default;
			var rumbo = direction.normalized;
			float cercano = maxDistance;
			bool tocado = false;
			foreach (var objeto in Motor.escena) {
				if (!objeto.activo || objeto.destruido || (layerMask & (1 << objeto.layer)) == 0) {
					continue;
				}
				foreach (var componente in objeto.componentes) {
					if (componente is Collider collider && collider.enabled && collider.Cruza(origin, rumbo, out float distancia) && distancia <= cercano) {
						cercano = distancia;
						hitInfo = new RaycastHit { collider = collider, distance = distancia, point = origin + rumbo * distancia };
						tocado = true;
					}
				}
			}
			return tocado;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Vector3 point;
		public Transform transform => collider.transform;
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask mask) => mask.value;
		public static implicit operator LayerMask(int value) => new LayerMask { value = value };
	}

	public class Collider : Component
	{
		public bool enabled = true;
		internal virtual bool Cruza(Vector3 origen, Vector3 rumbo, out float distancia)
		{
			distancia = 0;
			return false;
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;

		internal override bool Cruza(Vector3 origen, Vector3 rumbo, out float distancia)
		{
			var desde = origen - (transform.position + center);
			float b = Vector3.Dot(desde, rumbo);
			float c = Vector3.Dot(desde, desde) - radius * radius;
			float discriminante = b * b - c;
			distancia = -b - (float)Math.Sqrt(Math.Max(discriminante, 0));
			return c > 0 && discriminante >= 0 && distancia >= 0;
		}
	}

	/// <summary>
	/// Axis aligned.
	/// </summary>
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		internal override bool Cruza(Vector3 origen, Vector3 rumbo, out float distancia)
		{
			var medio = transform.position + center;
			float entrada = float.NegativeInfinity, salida = float.PositiveInfinity;
			float[] o = { origen.x, origen.y, origen.z }, d = { rumbo.x, rumbo.y, rumbo.z };
			float[] min = { medio.x - size.x / 2, medio.y - size.y / 2, medio.z - size.z / 2 };
			float[] max = { medio.x + size.x / 2, medio.y + size.y / 2, medio.z + size.z / 2 };
			for (int i = 0; i < 3; i++) {
				if (Math.Abs(d[i]) < 1e-8f) {
					if (o[i] < min[i] || o[i] > max[i]) {
						entrada = float.PositiveInfinity;
					}
					continue;
				}
				float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
				entrada = Math.Max(entrada, Math.Min(t1, t2));
				salida = Math.Min(salida, Math.Max(t1, t2));
			}
			distancia = entrada;
			return entrada > 0 && entrada <= salida;
		}
	}

	public class CharacterController : Collider
	{
		public void Move(Vector3 motion) => transform.position += motion;
	}

	/// <summary>
	/// The contact that the host sends: the other object.
	/// </summary>
	public class Collision
	{
		public GameObject gameObject { get; }
		public Collision(GameObject otro) => gameObject = otro;
		public Transform transform => gameObject.transform;
		public Collider collider => gameObject.GetComponent<Collider>();
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool detectCollisions = true;
		/// <summary>
		/// A force along the body's own axes, acting over the frame on a mass of 1.
		/// </summary>
		public void AddRelativeForce(float x, float y, float z) => velocity += transform.rotation * new Vector3(x, y, z) * Time.deltaTime;
	}

	/// <summary>
	/// Goes straight toward its destination at speed, with no navigation mesh, turning its object about
	/// the vertical axis toward the way it goes by at most angularSpeed degrees a second.
	/// </summary>
	public class NavMeshAgent : Behaviour
	{
		Vector3? destino;
		public float speed;
		public float angularSpeed = 120;
		public float stoppingDistance;
		public Vector3 destination { get => destino ?? transform.position; set => destino = value; }
		public float remainingDistance => Vector3.Distance(transform.position, destination);

		internal void Mover(float paso)
		{
			var rumbo = destination - transform.position;
			float recorrido = Math.Min(speed * paso, rumbo.magnitude);
			transform.position += rumbo.normalized * recorrido;
			if (recorrido > 0) {
				var frente = new Vector3(transform.forward.x, 0, transform.forward.z);
				var plano = new Vector3(rumbo.x, 0, rumbo.z);
				float giro = Math.Min(Vector3.Angle(frente, plano), angularSpeed * paso);
				transform.rotation = Quaternion.Producto(Quaternion.Euler(new Vector3(0, Vector3.Cross(frente, plano).y < 0 ? -giro : giro, 0)), transform.rotation);
			}
		}
	}
}
