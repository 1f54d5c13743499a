// Stand-in for the Unity engine (a host program, not rebuilt here): vectors, rotations and numbers.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 right => new Vector3(1, 0, 0);

		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;
		public void Normalize() => this = normalized;

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
		internal static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		internal static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

		/// <summary>
		/// The angle between the two, in degrees.
		/// </summary>
		public static float Angle(Vector3 from, Vector3 to)
		{
			float divisor = from.magnitude * to.magnitude;
			if (divisor < 1e-10f) {
				return 0;
			}
			return (float)(Math.Acos(Math.Clamp(Dot(from, to) / divisor, -1f, 1f)) * 180 / Math.PI);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp01(t);

		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		/// <summary>
		/// Degrees; turns about z, then x, then y.
		/// </summary>
		public static Quaternion Euler(Vector3 euler)
		{
			return Producto(Eje(Vector3.up, euler.y), Producto(Eje(Vector3.right, euler.x), Eje(Vector3.forward, euler.z)));
		}

		public static Quaternion LookRotation(Vector3 forward) => LookRotation(forward, Vector3.up);

		internal static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
		{
			var f = forward.normalized;
			if (f.magnitude < 0.5f) {
				return identity;
			}
			var r = Vector3.Cross(upwards, f).normalized;
			if (r.magnitude < 0.5f) {
				r = Vector3.Cross(Vector3.forward, f).normalized;
			}
			var u = Vector3.Cross(f, r);
			// The three axes are the columns of the rotation matrix.
			float traza = r.x + u.y + f.z;
			if (traza > 0) {
				float s = (float)Math.Sqrt(traza + 1) * 2;
				return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, 0.25f * s);
			}
			if (r.x > u.y && r.x > f.z) {
				float s = (float)Math.Sqrt(1 + r.x - u.y - f.z) * 2;
				return new Quaternion(0.25f * s, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z) {
				float s = (float)Math.Sqrt(1 + u.y - r.x - f.z) * 2;
				return new Quaternion((u.x + r.y) / s, 0.25f * s, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			float sz = (float)Math.Sqrt(1 + f.z - r.x - u.y) * 2;
			return new Quaternion((f.x + r.z) / sz, (f.y + u.z) / sz, 0.25f * sz, (r.y - u.x) / sz);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01(t);
			float coseno = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (coseno < 0) {
				b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
				coseno = -coseno;
			}
			float pa = 1 - t, pb = t;
			if (coseno < 0.9995f) {
				double angulo = Math.Acos(coseno), seno = Math.Sin(angulo);
				pa = (float)(Math.Sin((1 - t) * angulo) / seno);
				pb = (float)(Math.Sin(t * angulo) / seno);
			}
			var q = new Quaternion(pa * a.x + pb * b.x, pa * a.y + pb * b.y, pa * a.z + pb * b.z, pa * a.w + pb * b.w);
			float norma = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / norma, q.y / norma, q.z / norma, q.w / norma);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var eje = new Vector3(q.x, q.y, q.z);
			var t = Vector3.Cross(eje, v) * 2;
			return v + t * q.w + Vector3.Cross(eje, t);
		}

		static Quaternion Eje(Vector3 eje, float grados)
		{
			double medio = grados * Math.PI / 360;
			float s = (float)Math.Sin(medio);
			return new Quaternion(eje.x * s, eje.y * s, eje.z * s, (float)Math.Cos(medio));
		}

		internal static Quaternion Producto(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
		public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
		public static float Max(float a, float b) => Math.Max(a, b);
	}

	public static class Random
	{
		static readonly System.Random generador = new System.Random();
		/// <summary>
		/// max is excluded.
		/// </summary>
		public static int Range(int min, int max) => generador.Next(min, max);
		/// <summary>
		/// Draws from min up to max, with max itself excluded in exact arithmetic, while Unity's
		/// float Range can also return max.
		/// </summary>
		public static float Range(float min, float max) => min + (float)generador.NextDouble() * (max - min);
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		internal bool Contiene(Vector2 punto) => punto.x >= x && punto.x < x + width && punto.y >= y && punto.y < y + height;
	}
}
