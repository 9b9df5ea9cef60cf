// Stand-in for Unity's Texture/Texture2D (pixels kept in memory; PNG read and written through BigGustave), Sprite, Material (no property values kept) and Shader.PropertyToID.
using System;
using System.Collections.Generic;
using BigGustave;

namespace UnityEngine
{
    public enum TextureFormat { RGBA32 = 4 }
    public enum FilterMode { Point = 0 }
    public enum TextureWrapMode { Clamp = 1 }

    public class Texture : Object
    {
        public FilterMode filterMode { get; set; }
        public TextureWrapMode wrapMode { get; set; }
    }

    /// <summary>Pixels are stored bottom row first, as Unity's GetPixels32.</summary>
    public sealed class Texture2D : Texture
    {
        Color32[] pixels;
        int w, h;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            w = Math.Max(0, width); h = Math.Max(0, height);
            pixels = new Color32[w * h];
        }

        public int width => w;
        public int height => h;

        public Color32[] GetPixels32() => (Color32[])pixels.Clone();
        public void SetPixels32(Color32[] colors)
        {
            if (colors == null || colors.Length != pixels.Length)
            {
                throw new ArgumentException("Texture2D.SetPixels32: array size does not match the texture.");
            }
            Array.Copy(colors, pixels, pixels.Length);
        }
        public void Apply() { }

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
            // Only PNG is read here; Unity's LoadImage also decodes JPG data.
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
    }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        Sprite() { }
        /// <summary>
        /// The rect, pivot and pixelsPerUnit are ignored in this stub, while Unity's Sprite keeps
        /// them.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) =>
            new Sprite { texture = texture, name = texture != null ? texture.name : "" };
    }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        Shader() { }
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

    /// <summary>Nothing is drawn, so the property values set on it are not kept.</summary>
    public class Material : Object
    {
        public Material(Shader shader) { }

        public void SetColor(int nameID, Color value) { }
        public void SetFloat(string name, float value) { }
    }
}
