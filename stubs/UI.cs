// Stand-in for Unity's UI (UnityEngine.UI): not the real thing, only the members that the game's
// scripts call. Nothing is drawn; the example host prints the texts.
namespace UnityEngine.UI {
	public class Text : Component {
		public string text = "";
	}

	public class Button : Component {
		public ColorBlock colors;
	}

	public struct ColorBlock {
		public Color normalColor;
	}
}
