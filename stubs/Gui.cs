// Stand-in for the Unity engine's immediate-mode GUI, drawn as text: each call is recorded as an
// item (kind, rect on the screen, text) that the host can print and click.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GUIItem
	{
		public readonly string kind, text;
		public readonly Rect rect;

		internal GUIItem(string kind, Rect rect, string text)
		{
			this.kind = kind;
			this.rect = rect;
			this.text = text ?? "";
		}
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		static readonly Stack<Rect> groups = new Stack<Rect>();

		internal static void Reset() => groups.Clear();

		static GUIItem Draw(string kind, Rect rect, string text)
		{
			if (groups.Count > 0)
			{
				rect.x += groups.Peek().x;
				rect.y += groups.Peek().y;
			}
			var item = new GUIItem(kind, rect, text);
			Host.drawing.Add(item);
			return item;
		}

		public static void Box(Rect position, string text) => Draw("Box", position, text);

		public static void Box(Rect position, Texture image) => Draw("Box", position, image?.name);

		/// <summary>True in the frame after the host clicked inside it, once.</summary>
		public static bool Button(Rect position, string text) => Host.TakeClick(Draw("Button", position, text).rect);

		public static string TextArea(Rect position, string text, int maxLength)
		{
			Draw("TextArea", position, text);
			return text;
		}

		public static void DrawTexture(Rect position, Texture image) => Draw("Texture", position, image?.name);

		public static void BeginGroup(Rect position) => groups.Push(Draw("Group", position, null).rect);

		public static void EndGroup() => groups.Pop();
	}

	public class GUISkin
	{
		public GUIStyle box = new GUIStyle();
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	/// <summary>Drawn each frame; its transform position is in screen fractions, y upward.</summary>
	public class GUIText : Component
	{
		public string text = "";
	}

	public class GUITexture : Component
	{
		public Texture texture;
	}

	public static class Screen
	{
		public static int width => 1024;
		public static int height => 768;
	}

	/// <summary>A blank placeholder: the art is not here.</summary>
	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			name = "texture " + width + "x" + height;
		}
	}

	public class Material : Object
	{
	}
}
