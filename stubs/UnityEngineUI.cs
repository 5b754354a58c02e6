// Stand-in for Unity's UI: the controls hold the state that the scripts set; nothing is drawn.
namespace UnityEngine.UI
{
	public class Toggle : Behaviour
	{
		public bool isOn;
	}

	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}
