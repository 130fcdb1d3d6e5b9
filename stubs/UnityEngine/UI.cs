// Stand-in for Unity UI (UnityEngine.UI): the widgets keep the values the scripts set, nothing is drawn.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		public Sprite sprite;
		public void SetNativeSize() { }
	}

	public class RawImage : Graphic
	{
		public Texture texture;
	}

	public class Selectable : Behaviour
	{
		public bool interactable = true;
		public Image image => GetComponent<Image>() ?? gameObject.AddComponent<Image>();
	}

	public class Button : Selectable { }

	public class InputField : Selectable
	{
		public string text = "";
	}

	public class ToggleGroup : Behaviour { }
}

namespace UnityEngine.Analytics
{
	public static class Analytics { }
}
