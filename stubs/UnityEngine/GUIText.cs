// Stand-in for the Unity engine (4.x API): GUIText and the values it holds, called members only.
namespace UnityEngine
{
	public class GUIText : Behaviour
	{
		public string text = string.Empty;
		// Como en el motor, un GUIText nuevo trae la fuente por defecto con su material.
		public Font font = new Font();
		public Vector2 pixelOffset;
		public int fontSize;
	}

	public class Font
	{
		public Material material = new Material();
	}

	public class Material
	{
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}
}
