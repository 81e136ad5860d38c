// Stand-in for Unity 4.6's UI (UnityEngine.UI) as plain values: nothing is drawn. Not the real engine.
using UnityEngine.EventSystems;

namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine
{
	public class RectTransform : Transform
	{
		public Vector2 sizeDelta { get; set; }
	}
}

namespace UnityEngine.UI
{
	public class Graphic : UIBehaviour
	{
		Material mat;
		public Color color { get; set; } = Color.white;
		public Material material { get => mat ??= new Material(); set => mat = value; }
	}

	public class MaskableGraphic : Graphic { }

	public class Image : MaskableGraphic
	{
		public Sprite sprite { get; set; }
	}

	public class RawImage : MaskableGraphic
	{
		public Texture texture { get; set; }
	}

	public class Text : MaskableGraphic
	{
		public string text { get; set; } = "";
	}

	public class Selectable : UIBehaviour
	{
		public bool interactable { get; set; } = true;
	}

	public class Button : Selectable { }

	/// <summary>
	/// value is stored as given, with no min or max clamp as Unity's Slider has.
	/// </summary>
	public class Slider : Selectable
	{
		public float value { get; set; }
	}

	public class Scrollbar : Selectable
	{
		public float value { get; set; }
	}
}
