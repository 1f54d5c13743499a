// Stand-in for the Unity engine (a host program, not rebuilt here): animation, sound, camera and rendering
// components. Nothing is played or drawn: each keeps what it was asked, for the host to read.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		readonly Dictionary<string, int> enteros = new Dictionary<string, int>();
		readonly Dictionary<string, float> decimales = new Dictionary<string, float>();

		public void SetBool(string name, bool value) => bools[name] = value;
		public void SetInteger(string name, int value) => enteros[name] = value;
		public void SetFloat(string name, float value) => decimales[name] = value;
		/// <summary>
		/// A trigger here stays true until SetBool clears it, while Unity resets a trigger once a
		/// transition uses it.
		/// </summary>
		public void SetTrigger(string name) => bools[name] = true;
		public bool GetBool(string name) => bools.GetValueOrDefault(name);
		public int GetInteger(string name) => enteros.GetValueOrDefault(name);
		public float GetFloat(string name) => decimales.GetValueOrDefault(name);
	}

	public enum PlayMode { StopSameLayer, StopAll }

	public class Animation : Behaviour
	{
		string ultima;
		public bool Play(string animation) => Play(animation, PlayMode.StopSameLayer);
		/// <summary>
		/// Returns true for any name here, while Unity returns false when no clip has that name.
		/// </summary>
		public bool Play(string animation, PlayMode mode)
		{
			ultima = animation;
			return true;
		}
		public bool IsPlaying(string name) => ultima == name;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public float pitch = 1;
		public AudioClip ultimoClip;
		public static AudioClip ultimoClipEnPunto;
		public void PlayOneShot(AudioClip clip, float volumeScale) => ultimoClip = clip;
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => ultimoClipEnPunto = clip;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
	}

	public class Material : Object { }

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = new Material[0];
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }
}
