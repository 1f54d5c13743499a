// Stand-in for the Unity engine's standard assets: CrossPlatformInputManager, which reads the engine's Input.
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		public static float GetAxis(string name) => Input.GetAxis(name);
		public static bool GetButtonDown(string name) => Input.GetButtonDown(name);
		public static bool GetButtonUp(string name) => Input.GetButtonUp(name);
	}
}
