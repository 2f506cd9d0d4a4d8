// Stand-in for Vectrosity's VectorLine, the screen-space connection lines between rooms and
// workers: holds what is set on it and draws nothing.
using UnityEngine;

namespace Vectrosity
{
	public enum EndCap
	{
		Both
	}

	public class VectorLine
	{
		public string name;
		public Vector2[] points2;
		public Material material;
		public float lineWidth;
		public Color color = Color.white;
		public float textureScale;
		public string endCap;

		public VectorLine(string name, Vector2[] points, Material material, float width)
		{
			this.name = name;
			this.points2 = points;
			this.material = material;
			this.lineWidth = width;
		}

		public void Draw()
		{
		}

		public static void Destroy(ref VectorLine line)
		{
			line = null;
		}

		public static void SetEndCap(string name, EndCap capType, Material material, float offset, params Texture2D[] textures)
		{
		}

		public static void SetCanvasCamera(Camera camera)
		{
		}
	}
}
