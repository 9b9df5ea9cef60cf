// Stand-in for Unity's Resources.Load and TextAsset: files are read from EngineHost.ResourcesRoot (the Resources folder beside the build output) and returned as TextAssets.
using System;
using System.IO;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] data;
        internal TextAsset(byte[] bytes) { data = bytes; }
        public byte[] bytes => (byte[])data.Clone();
    }

    public static class Resources
    {
        /// <summary>Loads "folder/name" (no extension; '/' or '\' separators): the file in that folder whose name without extension matches, as a TextAsset; null when there is none.</summary>
        public static Object Load(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            var parts = path.Replace('\\', '/').Trim('/').Split('/');
            var dir = Path.Combine(EngineHost.ResourcesRoot, Path.Combine(parts[..^1]));
            if (!Directory.Exists(dir))
            {
                return null;
            }
            string found = null;
            foreach (var f in Directory.GetFiles(dir))
            {
                if (Path.GetFileNameWithoutExtension(f) == parts[^1] && !f.EndsWith(".meta", StringComparison.Ordinal)) { found = f; break; }
            }
            if (found == null)
            {
                return null;
            }
            return new TextAsset(File.ReadAllBytes(found)) { name = parts[^1] };
        }
    }
}
