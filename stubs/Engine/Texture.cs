// Stand-in for Unity's Texture/Texture2D (pixels kept in memory; PNG read and written through BigGustave), Sprite, Material (property values kept in a dictionary) and Shader.PropertyToID.
using System;
using System.Collections.Generic;
using BigGustave;

namespace UnityEngine
{
    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, BGRA32 = 14 }
    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
    public enum TextureWrapMode { Repeat = 0, Clamp = 1, Mirror = 2, MirrorOnce = 3 }

    public class Texture : Object
    {
        public virtual int width => 0;
        public virtual int height => 0;
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
    }

    /// <summary>Pixels are stored bottom row first, as Unity's GetPixels32.</summary>
    public sealed class Texture2D : Texture
    {
        Color32[] pixels;
        int w, h;
        public TextureFormat format { get; private set; }

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            w = Math.Max(0, width); h = Math.Max(0, height);
            format = textureFormat;
            pixels = new Color32[w * h];
        }

        public override int width => w;
        public override int height => h;

        public Color32[] GetPixels32() => (Color32[])pixels.Clone();
        public void SetPixels32(Color32[] colors)
        {
            if (colors == null || colors.Length != pixels.Length)
            {
                throw new ArgumentException("Texture2D.SetPixels32: array size does not match the texture.");
            }
            Array.Copy(colors, pixels, pixels.Length);
        }
        public Color GetPixel(int x, int y)
        {
            x = Math.Clamp(x, 0, Math.Max(0, w - 1)); y = Math.Clamp(y, 0, Math.Max(0, h - 1));
            return pixels.Length == 0 ? Color.clear : (Color)pixels[y * w + x];
        }
        public void SetPixel(int x, int y, Color color)
        {
            if (x < 0 || y < 0 || x >= w || y >= h)
            {
                return;
            }
            pixels[y * w + x] = color;
        }
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }

        internal override Object CloneAsset()
        {
            var t = (Texture2D)base.CloneAsset();
            t.pixels = (Color32[])pixels.Clone();
            return t;
        }

        internal byte[] ToPng()
        {
            var b = PngBuilder.Create(w, h, true);
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    var c = pixels[(h - 1 - y) * w + x];
                    b.SetPixel(new Pixel(c.r, c.g, c.b, c.a, false), x, y);
                }
            }
            return b.Save();
        }

        internal bool FromPng(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return false;
            }
            Png png;
            try { png = Png.Open(data, (IChunkVisitor)null); }
            catch (Exception) { return false; }
            int nw = png.Width, nh = png.Height;
            var px = new Color32[nw * nh];
            for (int y = 0; y < nh; y++)
            {
                for (int x = 0; x < nw; x++)
                {
                    var p = png.GetPixel(x, y);
                    px[(nh - 1 - y) * nw + x] = new Color32(p.R, p.G, p.B, png.HasAlphaChannel ? p.A : (byte)255);
                }
            }
            w = nw; h = nh; pixels = px;
            return true;
        }
    }

    /// <summary>Unity's ImageConversion: PNG encoding and decoding for Texture2D.</summary>
    public static class ImageConversion
    {
        public static byte[] EncodeToPNG(this Texture2D tex) => tex.ToPng();
        /// <summary>Replaces the texture's size and pixels with the PNG's; false when the data is not a readable PNG.</summary>
        public static bool LoadImage(this Texture2D tex, byte[] data) => tex.FromPng(data);
        public static bool LoadImage(this Texture2D tex, byte[] data, bool markNonReadable) => tex.FromPng(data);
    }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; }
        Sprite() { }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) =>
            new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit, name = texture != null ? texture.name : "" };
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => Create(texture, rect, pivot, 100f);
    }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        Shader() { }
        /// <summary>A stable id per property name.</summary>
        public static int PropertyToID(string name)
        {
            lock (ids)
            {
                if (!ids.TryGetValue(name ?? "", out int id))
                {
                    ids[name ?? ""] = id = ids.Count + 1;
                }
                return id;
            }
        }
    }

    public class Material : Object
    {
        Dictionary<int, object> values = new Dictionary<int, object>();
        public Shader shader { get; set; }
        public Material(Shader shader) { this.shader = shader; }
        /// <summary>A copy of the source material and its values.</summary>
        public Material(Material source)
        {
            if (source == null)
            {
                return;
            }
            shader = source.shader;
            name = source.name;
            values = new Dictionary<int, object>(source.values);
        }

        public void SetColor(int nameID, Color value) => values[nameID] = value;
        public void SetColor(string name, Color value) => SetColor(Shader.PropertyToID(name), value);
        public Color GetColor(int nameID) => values.TryGetValue(nameID, out var v) && v is Color c ? c : Color.white;
        public Color GetColor(string name) => GetColor(Shader.PropertyToID(name));
        public void SetFloat(int nameID, float value) => values[nameID] = value;
        public void SetFloat(string name, float value) => SetFloat(Shader.PropertyToID(name), value);
        public float GetFloat(int nameID) => values.TryGetValue(nameID, out var v) && v is float f ? f : 0f;
        public float GetFloat(string name) => GetFloat(Shader.PropertyToID(name));
        public bool HasProperty(int nameID) => values.ContainsKey(nameID);
        public bool HasProperty(string name) => HasProperty(Shader.PropertyToID(name));

        internal override Object CloneAsset()
        {
            var m = (Material)base.CloneAsset();
            m.values = new Dictionary<int, object>(values);
            return m;
        }
    }
}
