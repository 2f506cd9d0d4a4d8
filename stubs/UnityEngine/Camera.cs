// Stand-in for the Unity engine: Camera, Screen, QualitySettings and Cursor. The camera looks straight
// down: screen point (x, y) is floor cell (x, z) = (x, y). Nothing is drawn; settings hold their values.
namespace UnityEngine
{
	public enum RenderingPath
	{
		UsePlayerSettings = -1,
		VertexLit = 0,
		Forward = 1,
		DeferredLighting = 2,
		DeferredShading = 3
	}

	public class Camera : Behaviour
	{
		float m_OrthographicSize = 5f;
		RenderingPath m_RenderingPath = RenderingPath.Forward;

		public float orthographicSize
		{
			get { return m_OrthographicSize; }
			set { m_OrthographicSize = value; }
		}

		public RenderingPath renderingPath
		{
			get { return m_RenderingPath; }
			set { m_RenderingPath = value; }
		}

		// A ray from high above cell (x, y) pointing down.
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(new Vector3(position.x, 1000f, position.y), new Vector3(0f, -1f, 0f));
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return new Vector3(position.x, position.z, 0f);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return new Vector3(position.x, 0f, position.y);
		}
	}

	public struct Resolution
	{
		int m_Width;
		int m_Height;

		public int width
		{
			get { return m_Width; }
			set { m_Width = value; }
		}

		public int height
		{
			get { return m_Height; }
			set { m_Height = value; }
		}
	}

	public static class Screen
	{
		static int m_Width = 1920;
		static int m_Height = 1080;
		static bool m_FullScreen;

		public static int width
		{
			get { return m_Width; }
		}

		public static int height
		{
			get { return m_Height; }
		}

		public static Resolution[] resolutions
		{
			// Gives two fixed entries, 1280x720 then 1920x1080; in Unity this lists the
			// resolutions the display supports.
			get
			{
				Resolution small = new Resolution();
				small.width = 1280;
				small.height = 720;
				Resolution large = new Resolution();
				large.width = 1920;
				large.height = 1080;
				return new Resolution[] { small, large };
			}
		}

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			m_Width = width;
			m_Height = height;
			m_FullScreen = fullscreen;
		}

		internal static void ResetState()
		{
			m_Width = 1920;
			m_Height = 1080;
			m_FullScreen = false;
		}
	}

	public static class QualitySettings
	{
		static int m_Level = 3;
		static int m_VSyncCount = 1;

		/// <summary>
		/// The level is only stored and applyExpensiveChanges is ignored; in Unity the level's
		/// settings are applied.
		/// </summary>
		public static void SetQualityLevel(int index, bool applyExpensiveChanges)
		{
			m_Level = index;
		}

		public static int vSyncCount
		{
			get { return m_VSyncCount; }
			set { m_VSyncCount = value; }
		}

		internal static void ResetState()
		{
			m_Level = 3;
			m_VSyncCount = 1;
		}
	}

	public static class Cursor
	{
		static bool m_Visible = true;

		public static bool visible
		{
			get { return m_Visible; }
			set { m_Visible = value; }
		}
	}
}
