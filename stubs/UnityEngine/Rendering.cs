// Stands in for the Unity engine: cameras, lights, renderers, materials, shaders, textures, meshes, fonts; they hold values and draw nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }
    public enum RenderingPath { UsePlayerSettings = -1, VertexLit = 0, Forward = 1, DeferredLighting = 2, DeferredShading = 3 }
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
    [Flags] public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2, MotionVectors = 4 }
    public enum LightRenderMode { Auto = 0, ForcePixel = 1, ForceVertex = 2 }
    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
    public enum TextureWrapMode { Repeat = 0, Clamp = 1 }
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7 }
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Default = 7 }
    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }

    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public Color backgroundColor { get; set; }
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public RenderingPath renderingPath { get; set; } = RenderingPath.UsePlayerSettings;
        public DepthTextureMode depthTextureMode { get; set; }
        public RenderTexture targetTexture { get; set; }
        public float aspect { get { return (float)pixelWidth / pixelHeight; } }
        public int pixelWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
        public int pixelHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }

        /// <summary>The first enabled camera tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera c in FindObjectsOfType(typeof(Camera))) if (c.isActiveAndEnabled && c.tag == "MainCamera") return c;
                return null;
            }
        }


        public void CopyFrom(Camera other)
        {
            fieldOfView = other.fieldOfView; nearClipPlane = other.nearClipPlane; farClipPlane = other.farClipPlane;
            orthographic = other.orthographic; orthographicSize = other.orthographicSize; depth = other.depth;
            cullingMask = other.cullingMask; backgroundColor = other.backgroundColor; clearFlags = other.clearFlags;
            renderingPath = other.renderingPath; depthTextureMode = other.depthTextureMode; targetTexture = other.targetTexture;
            transform.position = other.transform.position;
            transform.rotation = other.transform.rotation;
        }

        // Half extents of the view at distance 1 (perspective) or at any distance (orthographic).
        Vector2 Extent(float z)
        {
            float h = orthographic ? orthographicSize : (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f) * z;
            return new Vector2(h * aspect, h);
        }

        /// <summary>Pixel x, y from the bottom left, and z the distance along the view direction.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            Vector2 e = Extent(v.z);
            return new Vector3((v.x / e.x + 1f) / 2f * pixelWidth, (v.y / e.y + 1f) / 2f * pixelHeight, v.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector2 e = Extent(position.z);
            var v = new Vector3((position.x / pixelWidth * 2f - 1f) * e.x, (position.y / pixelHeight * 2f - 1f) * e.y, position.z);
            return transform.position + transform.rotation * v;
        }
        /// <summary>Renders nothing: there is no renderer behind this camera.</summary>
        public void RenderWithShader(Shader shader, string replacementTag) { }
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 near = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            return new Ray(near, orthographic ? transform.forward : near - transform.position);
        }
    }

    public class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float range { get; set; } = 10f;
        public float intensity { get; set; } = 1f;
        public float bounceIntensity { get; set; } = 1f;
        public int cullingMask { get; set; } = -1;
        public LightRenderMode renderMode { get; set; }
    }

    public class Renderer : Component
    {
        [SerializeField] Material[] _materials = new Material[0];
        public bool enabled { get; set; } = true;
        public Material sharedMaterial { get { return _materials.Length > 0 ? _materials[0] : null; } set { _materials = new[] { value }; } }
        /// <summary>
        /// Returns the shared material itself, so a change reaches every renderer using it; Unity
        /// instead hands back a copy made for this renderer on first access.
        /// </summary>
        public Material material { get { return sharedMaterial; } set { sharedMaterial = value; } }
        public Material[] sharedMaterials { get { return (Material[])_materials.Clone(); } set { _materials = (Material[])value.Clone(); } }
        /// <summary>
        /// Like material, this gives the shared materials and not the per-renderer copies that
        /// Unity makes.
        /// </summary>
        public Material[] materials { get { return sharedMaterials; } set { sharedMaterials = value; } }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer
    {
    }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }
    public class LineRenderer : Renderer { }

    public class MeshFilter : Component
    {
        Mesh _mesh;
        /// <summary>As in Unity, a new empty mesh is made and assigned when the filter has none.</summary>
        public Mesh mesh { get { return _mesh ?? (_mesh = new Mesh()); } set { _mesh = value; } }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public int[] triangles { get; set; } = new int[0];
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, int> _ids = new Dictionary<string, int>();
        public static int globalMaximumLOD { get; set; } = int.MaxValue;
        /// <summary>
        /// Always true here; in Unity this is false when the shader cannot run on the current
        /// hardware.
        /// </summary>
        public bool isSupported { get { return true; } }

        /// <summary>A shader object of that name; there is no shader code behind it.</summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
        /// <summary>One number per property name, the same for the whole run.</summary>
        public static int PropertyToID(string name)
        {
            int id;
            if (!_ids.TryGetValue(name, out id)) _ids[name] = id = _ids.Count + 1;
            return id;
        }
    }

    /// <summary>Holds the shader and the property values set on it, by property id.</summary>
    public class Material : Object
    {
        readonly Dictionary<int, object> _values = new Dictionary<int, object>();
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; renderQueue = source.renderQueue; foreach (var p in source._values) _values[p.Key] = p.Value; name = source.name; }

        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

        T Get<T>(string name) { object v; return _values.TryGetValue(Shader.PropertyToID(name), out v) && v is T t ? t : default(T); }
        public bool HasProperty(string name) { return _values.ContainsKey(Shader.PropertyToID(name)); }
        public void SetFloat(string name, float value) { SetFloat(Shader.PropertyToID(name), value); }
        public void SetFloat(int id, float value) { _values[id] = value; }
        public void SetInt(string name, int value) { SetFloat(name, value); }
        public void SetColor(string name, Color value) { SetColor(Shader.PropertyToID(name), value); }
        public void SetColor(int id, Color value) { _values[id] = value; }
        public Color GetColor(string name) { return Get<Color>(name); }
        public void SetVector(string name, Vector4 value) { SetVector(Shader.PropertyToID(name), value); }
        public void SetVector(int id, Vector4 value) { _values[id] = value; }
        public Vector4 GetVector(string name) { return Get<Vector4>(name); }
        public void SetTexture(string name, Texture value) { SetTexture(Shader.PropertyToID(name), value); }
        public void SetTexture(int id, Texture value) { _values[id] = value; }
        public Texture GetTexture(string name) { return Get<Texture>(name); }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
    }

    /// <summary>Pixels are kept in memory; a texture read from an image file is a blank placeholder of the image's size.</summary>
    public class Texture2D : Texture
    {
        Color[] _pixels;
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            base.width = width; base.height = height; this.format = format;
            _pixels = new Color[width * height];
        }
        public TextureFormat format { get; private set; }

        internal static Texture2D FromFile(byte[] bytes)
        {
            bool png = bytes.Length >= 24 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G';
            Func<int, int> be = i => bytes[i] << 24 | bytes[i + 1] << 16 | bytes[i + 2] << 8 | bytes[i + 3];
            return png ? new Texture2D(be(16), be(20)) : new Texture2D(2, 2);
        }

        /// <summary>
        /// Coordinates are always clamped to the edge here, whatever wrapMode says; Unity repeats
        /// them when wrapMode is Repeat, so GetPixel(-1, 0) on a 4-wide texture reads x 3 there but
        /// x 0 here.
        /// </summary>
        public Color GetPixel(int x, int y) { return _pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)]; }
        public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < width && y < height) _pixels[y * width + x] = c; }
        /// <summary>Nothing is rendered, so the screen reads as black.</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int y = 0; y < (int)source.height; y++)
                for (int x = 0; x < (int)source.width; x++) SetPixel(destX + x, destY + y, Color.black);
        }
        public void Apply() { }
        public byte[] EncodeToPNG() { return Png.Encode(width, height, _pixels); }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { base.width = width; base.height = height; this.depth = depth; }
        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public static RenderTexture active { get; set; }
        public static RenderTexture GetTemporary(int width, int height) { return GetTemporary(width, height, 0); }
        /// <summary>
        /// Each call makes a new texture and ReleaseTemporary does nothing, while Unity reuses
        /// pooled temporary textures of matching size and format.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer) { return new RenderTexture(width, height, depthBuffer); }
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format) { return new RenderTexture(width, height, depthBuffer) { format = format }; }
        public static void ReleaseTemporary(RenderTexture temp) { }
        public bool Create() { return true; }
        public void Release() { }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; set; }
        public Rect rect { get; set; }
    }

    public struct CharacterInfo
    {
        public int index;
        public int advance { get; set; }
        public int size;
        public FontStyle style;
    }

    /// <summary>A font without glyph data: each character measures half the font size wide.</summary>
    public class Font : Object
    {
        public Material material { get; set; }
        public int fontSize { get; set; } = 16;
        public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style)
        {
            info = new CharacterInfo { index = ch, size = size, style = style, advance = (size > 0 ? size : fontSize) / 2 };
            // Always true here; Unity returns false for a character that
            // RequestCharactersInTexture has not yet put in the font texture.
            return true;
        }
    }

    public static class Graphics
    {
        /// <summary>
        /// Copies nothing, so dest keeps whatever it held; Unity draws source into dest, through
        /// mat when one is given.
        /// </summary>
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { }
    }

    public static class RenderSettings
    {
        public static float ambientIntensity { get; set; } = 1f;
    }

    public sealed class LightmapData { }
    public sealed class LightProbes : Object { }

    public static class LightmapSettings
    {
        public static LightmapData[] lightmaps { get; set; } = new LightmapData[0];
        public static LightProbes lightProbes { get; set; }
    }

    public static class StaticBatchingUtility
    {
        /// <summary>
        /// Combines nothing, while Unity merges the static meshes under the root for batched
        /// drawing.
        /// </summary>
        public static void Combine(GameObject staticBatchRoot) { }
    }

    public struct LayerMask
    {
        static readonly List<string> _names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        public int value { get; set; }
        public static implicit operator int(LayerMask mask) { return mask.value; }
        public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }

        /// <summary>The layer of that name; names not yet known get the next free layer (up to 31), as a project's layer list would.</summary>
        public static int NameToLayer(string layerName)
        {
            int i = _names.IndexOf(layerName);
            if (i >= 0) return i;
            // Unity returns -1 for a name that is not in the project's layer list; here an unknown
            // name is added, so with six names listed the first new one gets layer 6.
            if (_names.Count >= 32 || string.IsNullOrEmpty(layerName)) return -1;
            _names.Add(layerName);
            return _names.Count - 1;
        }
    }

    // The smallest PNG writer: 8-bit RGBA, stored (uncompressed) deflate blocks.
    static class Png
    {
        internal static byte[] Encode(int w, int h, Color[] px)
        {
            var raw = new System.IO.MemoryStream();
            for (int y = h - 1; y >= 0; y--)
            {
                raw.WriteByte(0);
                for (int x = 0; x < w; x++)
                {
                    Color c = px[y * w + x];
                    foreach (float f in new[] { c.r, c.g, c.b, c.a }) raw.WriteByte((byte)Mathf.Clamp(Mathf.RoundToInt(f * 255f), 0, 255));
                }
            }
            var z = new System.IO.MemoryStream();
            using (var zs = new System.IO.Compression.ZLibStream(z, System.IO.Compression.CompressionLevel.Optimal, true)) raw.WriteTo(zs);
            var png = new System.IO.MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            Chunk(png, "IHDR", new byte[] { (byte)(w >> 24), (byte)(w >> 16), (byte)(w >> 8), (byte)w, (byte)(h >> 24), (byte)(h >> 16), (byte)(h >> 8), (byte)h, 8, 6, 0, 0, 0 });
            Chunk(png, "IDAT", z.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }
        static void Chunk(System.IO.Stream s, string type, byte[] data)
        {
            byte[] t = System.Text.Encoding.ASCII.GetBytes(type);
            byte[] len = { (byte)(data.Length >> 24), (byte)(data.Length >> 16), (byte)(data.Length >> 8), (byte)data.Length };
            s.Write(len, 0, 4); s.Write(t, 0, 4); s.Write(data, 0, data.Length);
            uint crc = 0xffffffff;
            foreach (byte b in t) crc = Crc(crc, b);
            foreach (byte b in data) crc = Crc(crc, b);
            crc ^= 0xffffffff;
            s.Write(new[] { (byte)(crc >> 24), (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc }, 0, 4);
        }
        static uint Crc(uint crc, byte b)
        {
            crc ^= b;
            for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xedb88320 ^ (crc >> 1) : crc >> 1;
            return crc;
        }
    }
}
