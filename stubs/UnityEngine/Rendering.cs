// Stand-in for the Unity engine: the drawing side (renderers, materials, textures, sprites, lights, text
// meshes, particles, fonts, the immediate-mode GUI, CanvasGroup). Nothing is drawn: each member holds
// the value it is given.
using System;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode
	{
		Off = 0,
		On = 1,
		TwoSided = 2,
		ShadowsOnly = 3
	}
}

namespace UnityEngine
{
	public class Renderer : Component
	{
		bool m_Enabled = true;
		Material m_Material;
		Material[] m_Materials;
		[NonSerialized] bool m_OwnMaterial;
		ShadowCastingMode m_ShadowCastingMode = ShadowCastingMode.On;
		bool m_ReceiveShadows = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; }
		}

		// Like the engine's: the first read gives this renderer its own copy of the material.
		public Material material
		{
			get
			{
				if (m_Material is null) m_Material = new Material();
				else if (!m_OwnMaterial) m_Material = new Material(m_Material);
				m_OwnMaterial = true;
				return m_Material;
			}
			set
			{
				m_Material = value;
				m_OwnMaterial = true;
			}
		}

		// When none were set: two materials, the first being material.
		public Material[] materials
		{
			get
			{
				if (m_Materials == null) m_Materials = new Material[] { material, new Material() };
				return m_Materials;
			}
			set { m_Materials = value; }
		}

		// Seen by the camera: enabled on an active object.
		public bool isVisible
		{
			get { return m_Enabled && m_GameObject is not null && m_GameObject.activeInHierarchy; }
		}

		public ShadowCastingMode shadowCastingMode
		{
			get { return m_ShadowCastingMode; }
			set { m_ShadowCastingMode = value; }
		}

		public bool receiveShadows
		{
			get { return m_ReceiveShadows; }
			set { m_ReceiveShadows = value; }
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SkinnedMeshRenderer : Renderer
	{
	}

	public class Material : Object
	{
		Color m_Color = Color.white;
		Texture m_MainTexture;
		Vector2 m_MainTextureOffset;
		readonly Dictionary<string, float> m_Floats = new Dictionary<string, float>();
		readonly Dictionary<string, Vector2> m_Offsets = new Dictionary<string, Vector2>();

		public Material()
		{
			m_Name = "Material";
		}

		/// <summary>
		/// The shader is ignored in this stub, so the material matches one made with no arguments;
		/// in Unity the new material uses that shader.
		/// </summary>
		public Material(Shader shader) : this()
		{
		}

		public Material(Material source)
		{
			m_Name = source.m_Name;
			m_Color = source.m_Color;
			m_MainTexture = source.m_MainTexture;
			m_MainTextureOffset = source.m_MainTextureOffset;
			m_Floats = new Dictionary<string, float>(source.m_Floats);
			m_Offsets = new Dictionary<string, Vector2>(source.m_Offsets);
		}

		public Color color
		{
			get { return m_Color; }
			set { m_Color = value; }
		}

		public Texture mainTexture
		{
			get { return m_MainTexture; }
			set { m_MainTexture = value; }
		}

		public Vector2 mainTextureOffset
		{
			get { return m_MainTextureOffset; }
			set { m_MainTextureOffset = value; }
		}

		public void SetFloat(string name, float value)
		{
			m_Floats[name] = value;
		}

		public void SetTextureOffset(string name, Vector2 value)
		{
			if (name == "_MainTex") m_MainTextureOffset = value;
			else m_Offsets[name] = value;
		}
	}

	public class Shader : Object
	{
	}

	public class Texture : Object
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

	public enum TextureFormat
	{
		RGB24 = 3,
		RGBA32 = 4,
		ARGB32 = 5
	}

	public class Texture2D : Texture
	{
		TextureFormat m_Format;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true)
		{
		}

		/// <summary>
		/// mipChain is ignored in this stub; in Unity it decides whether the texture gets mipmap
		/// levels.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat format, bool mipChain)
		{
			this.width = width;
			this.height = height;
			m_Format = format;
		}

		// Takes the picture's size from a PNG header; the pixels are not kept.
		public bool LoadImage(byte[] data)
		{
			if (data != null && data.Length >= 24 && data[0] == 0x89 && data[1] == (byte)'P' && data[2] == (byte)'N' && data[3] == (byte)'G')
			{
				width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
				height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
			}
			// Gives true whatever the data, unlike Unity, which returns false when the data cannot
			// be loaded as an image; data without a PNG header leaves the size unchanged here.
			return true;
		}
	}

	public class Sprite : Object
	{
		Texture2D m_Texture;
		Rect m_Rect;
		Vector2 m_Pivot;

		public Texture2D texture
		{
			get { return m_Texture; }
		}

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			Sprite s = new Sprite();
			s.m_Texture = texture;
			s.m_Rect = rect;
			s.m_Pivot = pivot;
			s.m_Name = texture is null ? "" : texture.m_Name;
			return s;
		}
	}

	public class Light : Behaviour
	{
		Color m_Color = Color.white;
		float m_Intensity = 1f;

		public Color color
		{
			get { return m_Color; }
			set { m_Color = value; }
		}

		public float intensity
		{
			get { return m_Intensity; }
			set { m_Intensity = value; }
		}
	}

	public class TextMesh : Component
	{
		string m_Text = "";

		public string text
		{
			get { return m_Text; }
			set { m_Text = value; }
		}
	}

	// The old particle system: whether it emits.
	public class ParticleEmitter : Component
	{
		bool m_Emit = true;

		public bool emit
		{
			get { return m_Emit; }
			set { m_Emit = value; }
		}
	}

	public class Font : Object
	{
	}

	public class GUISkin : Object
	{
	}

	// The immediate-mode GUI: a button is never clicked.
	public static class GUI
	{
		static Color m_Color = Color.white;
		static Color m_ContentColor = Color.white;

		public static Color color
		{
			get { return m_Color; }
			set { m_Color = value; }
		}

		public static Color contentColor
		{
			get { return m_ContentColor; }
			set { m_ContentColor = value; }
		}

		public static bool Button(Rect position, string text)
		{
			return false;
		}
	}

	public class CanvasGroup : Behaviour
	{
		float m_Alpha = 1f;
		bool m_Interactable = true;

		public float alpha
		{
			get { return m_Alpha; }
			set { m_Alpha = value; }
		}

		public bool interactable
		{
			get { return m_Interactable; }
			set { m_Interactable = value; }
		}
	}
}
