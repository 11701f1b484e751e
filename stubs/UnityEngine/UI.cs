// Stand-in for UnityEngine.UI's Text, Slider and Image: only the values src/ sets. Nothing is drawn.
namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text;
	}

	public class Slider : MonoBehaviour {
		public float value;
	}

	public class Image : MonoBehaviour {
		public float fillAmount;
	}
}
