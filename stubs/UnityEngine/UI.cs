// Stand-in for the Unity engine's UI: images, texts, buttons and sliders that only hold their values.
namespace UnityEngine {
	public class Sprite : Object { }
}

namespace UnityEngine.UI {
	public class Image : Behaviour {
		public Sprite sprite;
	}

	public class Text : Behaviour {
		public string text;
	}

	public class Selectable : Behaviour {
		public enum Transition { None, ColorTint, SpriteSwap, Animation }
		public Transition transition = Transition.ColorTint;
		/// <summary>The Image on the same object.</summary>
		public Image image => GetComponent<Image> ();
	}

	public class Button : Selectable { }

	public class Slider : Selectable {
		float current;
		public float minValue, maxValue = 1f;
		/// <summary>Kept within minValue..maxValue.</summary>
		public float value { get => current; set => current = Mathf.Clamp (value, minValue, maxValue); }
	}
}
