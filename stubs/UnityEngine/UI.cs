// Plain stand-in for the Unity engine's UI: texts, images, buttons and sliders keep their state, nothing is drawn.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color { get; set; } = Color.white;
		public bool raycastTarget { get; set; } = true;
	}

	public class Text : Graphic
	{
		public string text { get; set; } = "";
	}

	public class Image : Graphic
	{
		public Sprite sprite { get; set; }
	}

	public class RawImage : Graphic
	{
		public Texture texture { get; set; }
	}

	public class Selectable : Behaviour
	{
		public bool interactable { get; set; } = true;

		public Image image
		{
			get { return GetComponent<Image>(); }
		}
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent
		{
		}

		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

		protected internal override void OnCloned()
		{
			base.OnCloned();
			onClick = (ButtonClickedEvent)onClick.Copy();
		}
	}

	// The value stays between minValue and maxValue, also when they change, as the engine keeps it.
	public class Slider : Selectable
	{
		float min;
		float max = 1f;
		float current;

		public float minValue
		{
			get { return min; }
			set { min = value; Set(current); }
		}

		public float maxValue
		{
			get { return max; }
			set { max = value; Set(current); }
		}

		public float value
		{
			get { return current; }
			set { Set(value); }
		}

		void Set(float input)
		{
			current = input < min ? min : input > max ? max : input;
		}
	}
}
