// Stand-in for Unity's UI (UnityEngine.UI, and RectTransform from UnityEngine): texts, images and
// their layout rectangles. Nothing is drawn; the start prints what they hold.
namespace UnityEngine
{
	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
		public Vector2 anchoredPosition;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
		public int fontSize = 14;
	}

	public class Image : Component
	{
		public Sprite sprite;
	}
}
