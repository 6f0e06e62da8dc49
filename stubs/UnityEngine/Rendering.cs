// Stands in for Unity's engine: renderers, materials, shaders, textures and meshes (values kept; nothing is drawn).
using System;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
	public class Renderer : Component
	{
		bool m_Enabled = true;
		Material[] m_Materials = new Material[0];

		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
		/// <summary>
		/// True here whenever the renderer is enabled and active. Unity means seen by at least one
		/// camera.
		/// </summary>
		public bool isVisible { get { return m_Enabled && (object)gameObject != null && gameObject.activeInHierarchy; } }
		public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
		public bool receiveShadows { get; set; } = true;
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		/// <summary>
		/// Zero-size bounds at the transform position. Unity gives the world box around what is
		/// drawn.
		/// </summary>
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

		public Material sharedMaterial
		{
			get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
			set
			{
				if (m_Materials.Length == 0) m_Materials = new Material[1];
				m_Materials[0] = value;
			}
		}
		public Material[] sharedMaterials
		{
			get { return (Material[])m_Materials.Clone(); }
			set { m_Materials = value == null ? new Material[0] : (Material[])value.Clone(); }
		}
		// As in the engine, reading material(s) gives this renderer its own copies.
		public Material material
		{
			get
			{
				MakeInstances();
				return sharedMaterial;
			}
			set { sharedMaterial = value; }
		}
		public Material[] materials
		{
			get
			{
				MakeInstances();
				return sharedMaterials;
			}
			set { sharedMaterials = value; }
		}
		[NonSerialized] bool m_Instanced;
		void MakeInstances()
		{
			// Copies are made once only. A material assigned later comes back shared, whereas
			// Unity copies it again.
			if (m_Instanced) return;
			m_Instanced = true;
			for (int i = 0; i < m_Materials.Length; i++)
				if (m_Materials[i] != null) m_Materials[i] = new Material(m_Materials[i]);
		}

		MaterialPropertyBlock m_Block;
		public void SetPropertyBlock(MaterialPropertyBlock properties) { m_Block = properties; }
	}

	public class MeshRenderer : Renderer
	{
	}

	public enum SkinQuality
	{
		Auto = 0,
		Bone1 = 1,
		Bone2 = 2,
		Bone4 = 4
	}

	public class SkinnedMeshRenderer : Renderer
	{
		readonly Dictionary<int, float> m_BlendShapeWeights = new Dictionary<int, float>();

		public SkinQuality quality { get; set; }
		public Mesh sharedMesh { get; set; }
		public Bounds localBounds { get; set; }
		public Transform[] bones { get; set; } = new Transform[0];
		public Transform rootBone { get; set; }
		public bool updateWhenOffscreen { get; set; }
		public bool allowOcclusionWhenDynamic { get; set; } = true;
		public void SetBlendShapeWeight(int index, float value) { m_BlendShapeWeights[index] = value; }
	}

	public class TrailRenderer : Renderer
	{
		public float time { get; set; } = 5f;
		public void Clear() { }
	}

	public sealed class LineRenderer : Renderer
	{
		Vector3[] m_Positions = new Vector3[0];

		public Color startColor { get; set; } = Color.white;
		public Color endColor { get; set; } = Color.white;
		public float startWidth { get; set; } = 1f;
		public float endWidth { get; set; } = 1f;
		public int positionCount
		{
			get { return m_Positions.Length; }
			set { System.Array.Resize(ref m_Positions, System.Math.Max(0, value)); }
		}
		public void SetPosition(int index, Vector3 position) { m_Positions[index] = position; }
		public Vector3 GetPosition(int index) { return m_Positions[index]; }
	}

	public sealed class FlareLayer : Behaviour
	{
	}

	public sealed class MeshFilter : Component
	{
		public Mesh sharedMesh { get; set; }
		public Mesh mesh
		{
			get
			{
				if (sharedMesh == null) sharedMesh = new Mesh();
				return sharedMesh;
			}
			set { sharedMesh = value; }
		}
	}

	public sealed class Mesh : Object
	{
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public Vector3[] normals { get; set; } = new Vector3[0];
		public Color[] colors { get; set; } = new Color[0];
		public Bounds bounds { get; set; }
		public int blendShapeCount { get { return 0; } }
		/// <summary>
		/// Always throws here because no mesh has blend shapes. Unity returns the name for a valid
		/// index.
		/// </summary>
		public string GetBlendShapeName(int shapeIndex) { throw new System.ArgumentOutOfRangeException("shapeIndex"); }
		public void Clear()
		{
			vertices = new Vector3[0];
			normals = new Vector3[0];
			colors = new Color[0];
		}
	}

	public sealed class Shader : Object
	{
		static readonly Dictionary<string, int> s_Ids = new Dictionary<string, int>();
		static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();
		internal static readonly Dictionary<int, Matrix4x4> s_GlobalMatrices = new Dictionary<int, Matrix4x4>();

		public bool isSupported { get { return true; } }
		public int renderQueue { get; set; } = 2000;

		public static int PropertyToID(string name)
		{
			int id;
			if (!s_Ids.TryGetValue(name, out id))
			{
				id = s_Ids.Count + 1;
				s_Ids[name] = id;
			}
			return id;
		}
		/// <summary>
		/// Never null here; any name makes a shader. Unity returns null for a shader it cannot
		/// find.
		/// </summary>
		public static Shader Find(string name)
		{
			Shader s;
			if (!s_Shaders.TryGetValue(name, out s))
			{
				s = new Shader();
				s.name = name;
				s_Shaders[name] = s;
			}
			return s;
		}
		public static void SetGlobalMatrix(string name, Matrix4x4 value) { s_GlobalMatrices[PropertyToID(name)] = value; }
		public static void SetGlobalMatrix(int nameID, Matrix4x4 value) { s_GlobalMatrices[nameID] = value; }
	}

	// Property values keyed by property id; Material and MaterialPropertyBlock keep them.
	internal sealed class PropertySheet
	{
		internal readonly Dictionary<int, object> values = new Dictionary<int, object>();
		internal T Get<T>(int id, T fallback)
		{
			object v;
			return values.TryGetValue(id, out v) && v is T ? (T)v : fallback;
		}
	}

	public class Material : Object
	{
		PropertySheet m_Sheet = new PropertySheet();

		public Material(Shader shader)
		{
			this.shader = shader;
			name = shader != null ? shader.name : string.Empty;
		}
		public Material(Material source)
		{
			shader = source.shader;
			name = source.name;
			renderQueue = source.renderQueue;
			foreach (KeyValuePair<int, object> kv in source.m_Sheet.values) m_Sheet.values[kv.Key] = kv.Value;
		}
		internal Material() { }

		public Shader shader { get; set; }
		public int renderQueue { get; set; } = -1;
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Vector2 mainTextureOffset { get { return GetVector("_MainTex_Offset"); } set { SetVector("_MainTex_Offset", value); } }
		public Vector2 mainTextureScale { get { return m_Sheet.Get(Shader.PropertyToID("_MainTex_Scale"), Vector4.one); } set { SetVector("_MainTex_Scale", value); } }

		/// <summary>
		/// True here only once a value was set. Unity asks whether the shader declares the
		/// property.
		/// </summary>
		public bool HasProperty(string name) { return m_Sheet.values.ContainsKey(Shader.PropertyToID(name)); }
		public bool HasProperty(int nameID) { return m_Sheet.values.ContainsKey(nameID); }
		public void SetFloat(string name, float value) { m_Sheet.values[Shader.PropertyToID(name)] = value; }
		public void SetFloat(int nameID, float value) { m_Sheet.values[nameID] = value; }
		public float GetFloat(string name) { return m_Sheet.Get(Shader.PropertyToID(name), 0f); }
		public float GetFloat(int nameID) { return m_Sheet.Get(nameID, 0f); }
		public void SetInt(string name, int value) { SetFloat(name, value); }
		public void SetInt(int nameID, int value) { SetFloat(nameID, value); }
		public int GetInt(string name) { return (int)GetFloat(name); }
		public void SetColor(string name, Color value) { m_Sheet.values[Shader.PropertyToID(name)] = value; }
		public void SetColor(int nameID, Color value) { m_Sheet.values[nameID] = value; }
		public Color GetColor(string name) { return m_Sheet.Get(Shader.PropertyToID(name), Color.white); }
		public Color GetColor(int nameID) { return m_Sheet.Get(nameID, Color.white); }
		public void SetVector(string name, Vector4 value) { m_Sheet.values[Shader.PropertyToID(name)] = value; }
		public void SetVector(int nameID, Vector4 value) { m_Sheet.values[nameID] = value; }
		public Vector4 GetVector(string name) { return m_Sheet.Get(Shader.PropertyToID(name), Vector4.zero); }
		public void SetTexture(string name, Texture value) { m_Sheet.values[Shader.PropertyToID(name)] = value; }
		public void SetTexture(int nameID, Texture value) { m_Sheet.values[nameID] = value; }
		public Texture GetTexture(string name) { return m_Sheet.Get<Texture>(Shader.PropertyToID(name), null); }
		public Texture GetTexture(int nameID) { return m_Sheet.Get<Texture>(nameID, null); }
		public void SetTextureOffset(string name, Vector2 value) { SetVector(name + "_Offset", value); }
		public void SetTextureScale(string name, Vector2 value) { SetVector(name + "_Scale", value); }
		public bool SetPass(int pass) { return true; }
		public void EnableKeyword(string keyword) { m_Sheet.values[Shader.PropertyToID("keyword:" + keyword)] = true; }
		public void DisableKeyword(string keyword) { m_Sheet.values.Remove(Shader.PropertyToID("keyword:" + keyword)); }
	}

	public sealed class MaterialPropertyBlock
	{
		PropertySheet m_Sheet = new PropertySheet();

		public bool isEmpty { get { return m_Sheet.values.Count == 0; } }
		public void Clear() { m_Sheet.values.Clear(); }
		internal void CopyFrom(MaterialPropertyBlock other)
		{
			foreach (KeyValuePair<int, object> kv in other.m_Sheet.values) m_Sheet.values[kv.Key] = kv.Value;
		}
		public void SetFloat(string name, float value) { m_Sheet.values[Shader.PropertyToID(name)] = value; }
		public void SetFloat(int nameID, float value) { m_Sheet.values[nameID] = value; }
		public float GetFloat(string name) { return m_Sheet.Get(Shader.PropertyToID(name), 0f); }
		public void SetColor(string name, Color value) { m_Sheet.values[Shader.PropertyToID(name)] = value; }
		public void SetColor(int nameID, Color value) { m_Sheet.values[nameID] = value; }
		public void SetVector(string name, Vector4 value) { m_Sheet.values[Shader.PropertyToID(name)] = value; }
		public void SetTexture(string name, Texture value) { m_Sheet.values[Shader.PropertyToID(name)] = value; }
	}

	public enum FilterMode
	{
		Point = 0,
		Bilinear = 1,
		Trilinear = 2
	}

	public enum TextureWrapMode
	{
		Repeat = 0,
		Clamp = 1,
		Mirror = 2,
		MirrorOnce = 3
	}

	public enum TextureFormat
	{
		Alpha8 = 1,
		ARGB4444 = 2,
		RGB24 = 3,
		RGBA32 = 4,
		ARGB32 = 5,
		RGB565 = 7
	}

	public class Texture : Object
	{
		internal int m_Width;
		internal int m_Height;

		public virtual int width { get { return m_Width; } set { m_Width = value; } }
		public virtual int height { get { return m_Height; } set { m_Height = value; } }
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public TextureWrapMode wrapMode { get; set; }
		public int anisoLevel { get; set; } = 1;
	}

	public sealed class Texture2D : Texture
	{
		Color[] m_Pixels;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
		{
			m_Width = width;
			m_Height = height;
			format = textureFormat;
			m_Pixels = new Color[Math.Max(0, width * height)];
		}
		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain, bool linear) : this(width, height, textureFormat, mipChain) { }
		internal Texture2D() : this(2, 2) { }

		public TextureFormat format { get; private set; }

		public void SetPixel(int x, int y, Color color)
		{
			if (x >= 0 && y >= 0 && x < m_Width && y < m_Height) m_Pixels[y * m_Width + x] = color;
		}
		public Color GetPixel(int x, int y)
		{
			if (m_Width == 0 || m_Height == 0) return Color.clear;
			x = Mathf.Clamp(x, 0, m_Width - 1);
			y = Mathf.Clamp(y, 0, m_Height - 1);
			return m_Pixels[y * m_Width + x];
		}
		public void SetPixels(Color[] colors)
		{
			Array.Copy(colors, m_Pixels, Math.Min(colors.Length, m_Pixels.Length));
		}
		public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
		{
			for (int j = 0; j < blockHeight; j++)
				for (int i = 0; i < blockWidth; i++) SetPixel(x + i, y + j, colors[j * blockWidth + i]);
		}
		/// <summary>
		/// Pixels stay unchanged here. Unity copies them from the active render target.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void Apply() { }
		public void Apply(bool updateMipmaps) { }
		public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
		// Image files are not decoded; the texture keeps its size.
	}

	public enum RenderTextureFormat
	{
		ARGB32 = 0,
		Depth = 1,
		ARGBHalf = 2,
		Shadowmap = 3,
		RGB565 = 4,
		ARGB4444 = 5,
		ARGB1555 = 6,
		Default = 7,
		ARGB2101010 = 8,
		DefaultHDR = 9,
		RGHalf = 13,
		RHalf = 15
	}

	public enum RenderTextureReadWrite
	{
		Default = 0,
		Linear = 1,
		sRGB = 2
	}

	public class RenderTexture : Texture
	{
		bool m_Created;

		public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
		{
			m_Width = width;
			m_Height = height;
			this.depth = depth;
			this.format = format;
		}
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite) : this(width, height, depth, format) { }

		public static RenderTexture active { get; set; }
		public int depth { get; set; }
		public RenderTextureFormat format { get; set; }

		public bool Create() { return m_Created = true; }
		public bool IsCreated() { return m_Created; }
		public void Release() { m_Created = false; }

		/// <summary>
		/// A new texture every call. Unity reuses pooled ones, and ReleaseTemporary here only marks
		/// the texture released.
		/// </summary>
		public static RenderTexture GetTemporary(int width, int height) { return new RenderTexture(width, height, 0); }
		public static RenderTexture GetTemporary(int width, int height, int depthBuffer) { return new RenderTexture(width, height, depthBuffer); }
		public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format) { return new RenderTexture(width, height, depthBuffer, format); }
		public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format, RenderTextureReadWrite readWrite) { return new RenderTexture(width, height, depthBuffer, format); }
		public static void ReleaseTemporary(RenderTexture temp)
		{
			if (temp != null) temp.Release();
		}
	}

	public sealed class Sprite : Object
	{
		public Texture2D texture { get; internal set; }
		public Rect rect { get; internal set; }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			// The pivot is dropped here. Unity keeps it on the sprite.
			return new Sprite { texture = texture, rect = rect };
		}
	}

	public class Font : Object
	{
	}

	public enum FontStyle
	{
		Normal = 0,
		Bold = 1,
		Italic = 2,
		BoldAndItalic = 3
	}

	// Drawing calls: nothing is drawn.
	public class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest) { }
		public static void Blit(Texture source, RenderTexture dest, Material mat) { }
		public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { }
		public static void Blit(Texture source, Material mat) { }
		public static void Blit(Texture source, Material mat, int pass) { }
	}

	public sealed class GL
	{
		public const int LINES = 1;
		public static void PushMatrix() { }
		public static void PopMatrix() { }
		public static void LoadProjectionMatrix(Matrix4x4 mat) { }
		public static void Begin(int mode) { }
		public static void End() { }
		public static void Color(Color c) { }
		public static void Vertex(Vector3 v) { }
		public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor) { }
	}

	public sealed class Gizmos
	{
		public static Color color { get; set; }
		public static void DrawWireSphere(Vector3 center, float radius) { }
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}

	public sealed class RenderSettings : Object
	{
		public static bool fog { get; set; }
		public static Color fogColor { get; set; } = Color.gray;
		public static float fogStartDistance { get; set; }
		public static float fogEndDistance { get; set; } = 300f;
	}

	public enum ShadowQuality
	{
		Disable = 0,
		HardOnly = 1,
		All = 2
	}

	public enum ShadowResolution
	{
		Low = 0,
		Medium = 1,
		High = 2,
		VeryHigh = 3
	}

	public sealed class QualitySettings : Object
	{
		public static float lodBias { get; set; } = 1f;
		public static int masterTextureLimit { get; set; }
		public static int pixelLightCount { get; set; } = 4;
		public static int shadowCascades { get; set; } = 1;
		public static float shadowDistance { get; set; } = 150f;
		public static ShadowResolution shadowResolution { get; set; } = ShadowResolution.Medium;
		public static ShadowQuality shadows { get; set; } = ShadowQuality.All;
		public static SkinWeights skinWeights { get; set; } = SkinWeights.FourBones;
		public static int vSyncCount { get; set; }
	}

	public enum SkinWeights
	{
		OneBone = 1,
		TwoBones = 2,
		FourBones = 4,
		Unlimited = 255
	}

	public struct LayerMask
	{
		static readonly string[] s_Names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		int m_Mask;

		public int value { get { return m_Mask; } set { m_Mask = value; } }
		public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
		public static implicit operator LayerMask(int intVal) { LayerMask m; m.m_Mask = intVal; return m; }

		// Layers beyond the built-in ones get the next free number when first named.
		static readonly List<string> s_Added = new List<string>();
		public static int NameToLayer(string layerName)
		{
			int i = Array.IndexOf(s_Names, layerName);
			if (i >= 0 && layerName.Length > 0) return i;
			if (string.IsNullOrEmpty(layerName)) return -1;
			// Unknown names get layers from 8 upward, up to 24 of them. Unity gives -1 for any
			// name not defined in the project.
			int j = s_Added.IndexOf(layerName);
			if (j < 0)
			{
				if (s_Added.Count >= 32 - 8) return -1;
				s_Added.Add(layerName);
				j = s_Added.Count - 1;
			}
			return 8 + j;
		}
		public static int GetMask(params string[] layerNames)
		{
			int mask = 0;
			foreach (string n in layerNames)
			{
				int l = NameToLayer(n);
				if (l >= 0) mask |= 1 << l;
			}
			return mask;
		}
	}

	public sealed class Display
	{
		static readonly Display s_Main = new Display();
		public static Display main { get { return s_Main; } }
		public static Display[] displays { get { return new[] { s_Main }; } }
		public int systemWidth { get { return Screen.width; } }
		public int systemHeight { get { return Screen.height; } }
	}

	public static class ScreenCapture
	{
		/// <summary>
		/// Gives a screen-sized texture whose pixels are all zero. Unity fills it with the rendered
		/// frame.
		/// </summary>
		public static Texture2D CaptureScreenshotAsTexture() { return new Texture2D(Screen.width, Screen.height); }
	}
}

namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode
	{
		Off = 0,
		On = 1,
		TwoSided = 2,
		ShadowsOnly = 3
	}

	public enum GraphicsDeviceType
	{
		OpenGL2 = 0,
		Direct3D9 = 1,
		Direct3D11 = 2,
		Null = 4,
		OpenGLES2 = 8,
		OpenGLES3 = 11,
		Metal = 16,
		OpenGLCore = 17,
		Direct3D12 = 18,
		Vulkan = 21
	}
}
