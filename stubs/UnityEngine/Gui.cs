// Stand-in for the Unity engine's legacy GUI: GUITexture, GUIText, TextMesh and the immediate
// GUI calls. Nothing is drawn; positions, texts and colours are kept, and clicks are tested
// against the same rectangles Unity would use. Only the members the game's scripts call.
namespace UnityEngine
{
	public class GUITexture : Behaviour
	{
		public Texture texture;
		/// <summary>Unity's default: mid grey at half alpha.</summary>
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		/// <summary>The object's viewport position scaled to the screen, offset by the pixel inset (from the bottom-left).</summary>
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition) { return enabled && GetScreenRect().Contains(screenPosition); }
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
		public int fontSize;
		public Vector2 pixelOffset;
		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
		public Color color = Color.white;
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		internal static readonly System.Collections.Generic.List<string> labels = new System.Collections.Generic.List<string>();

		public static void Label(Rect position, string text, GUIStyle style) { labels.Add(text); }
		public static void DrawTexture(Rect position, Texture image) { }

		/// <summary>True in the frame the mouse went down inside the rect; GUI rects run from the top-left.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Vector3 m = Input.mousePosition;
			return Input.down && position.Contains(new Vector2(m.x, Screen.height - m.y));
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			float r = angle * Mathf.Deg2Rad, c = (float)System.Math.Cos(r), s = (float)System.Math.Sin(r);
			GUI.matrix = Matrix4x4.Make(1, 0, pivotPoint.x, 0, 1, pivotPoint.y) * Matrix4x4.Make(c, -s, 0, s, c, 0)
				* Matrix4x4.Make(1, 0, -pivotPoint.x, 0, 1, -pivotPoint.y) * GUI.matrix;
		}
	}
}
