// Stand-in for the Unity engine (a host program, not rebuilt here): the UI components that the scripts use.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour { }

	public class GraphicRaycaster : Behaviour { }
}
