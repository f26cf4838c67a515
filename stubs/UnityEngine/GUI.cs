// Stand-in for the Unity engine's immediate GUI (GUI, GUISkin, GUILayout, GUIUtility): nothing is
// drawn; each DrawTexture and Label is kept in Host.draws, and a button is pressed by Host.Click.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GUISkin
	{
		public Font font;
	}

	public class GUI
	{
		public static GUISkin skin = new GUISkin();
		public static Color color = new Color(1f, 1f, 1f);
		public static Color contentColor = new Color(1f, 1f, 1f);

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			Host.draws.Add(new Host.Draw(position, image, color));
		}

		public static void Label(Rect position, string text)
		{
			Host.draws.Add(new Host.Draw(position, text, contentColor));
		}
	}

	public sealed class GUIUtility
	{
		internal static float angle;
		internal static Vector2 pivot;

		// Holds for the rest of the OnGUI call, as the GUI matrix does.
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			GUIUtility.angle = angle;
			pivot = pivotPoint;
		}
	}

	public sealed class GUILayoutOption
	{
	}

	public class GUILayout
	{
		public static void Label(string text, params GUILayoutOption[] options) {}

		public static bool Button(string text, params GUILayoutOption[] options)
		{
			return text == Host.clicked;
		}

		public static void BeginHorizontal(params GUILayoutOption[] options) {}
		public static void EndHorizontal() {}

		public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
	}
}
