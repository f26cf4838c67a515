// Stand-in for the Unity engine's GUI elements and assets (GUIElement, GUITexture, GUIText, Texture,
// Texture2D, Font, Material, Camera): they hold what the scripts set; nothing is rendered.
namespace UnityEngine
{
	public class GUIElement : Behaviour
	{
		public virtual Rect GetScreenRect() { return new Rect(); }

		// transform.position is in screen fractions, as in the engine.
		protected Vector2 screenPosition()
		{
			return new Vector2(transform.position.x * Screen.width, transform.position.y * Screen.height);
		}
	}

	public sealed class GUITexture : GUIElement
	{
		public Rect pixelInset;
		public Texture texture;

		public override Rect GetScreenRect()
		{
			Vector2 at = screenPosition();
			return new Rect(at.x + pixelInset.x, at.y + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	// With no renderer a text has no measured size: its rect is the point where it is placed.
	public sealed class GUIText : GUIElement
	{
		public string text;
		public Font font;
		public Material material;
		public int fontSize;
		public Vector2 pixelOffset;

		public override Rect GetScreenRect()
		{
			Vector2 at = screenPosition() + pixelOffset;
			return new Rect(at.x, at.y, 0f, 0f);
		}
	}

	public enum TextureWrapMode { Repeat, Clamp }

	public class Texture : Object
	{
		public TextureWrapMode wrapMode;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) {}

		internal Texture2D() {}
	}

	public sealed class Font : Object
	{
		public Font(string name) { this.name = name; }
	}

	public class Material : Object
	{
		public Color color = new Color(1f, 1f, 1f);
	}

	public sealed class Camera : Behaviour
	{
	}
}
