// Plain stand-in for the Unity engine: textures, sprites, fonts, text assets, audio and asset bundles (zip archives).
// Pixels and sound are not produced; sizes and lengths are read from the file headers.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public TextureFormat format { get; private set; } = TextureFormat.RGBA32;
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public static Texture2D whiteTexture { get; } = new Texture2D(4, 4) { name = "UnityWhite" };
        /// <summary>
        /// mipChain is ignored here; Unity builds mipmap levels for the texture when it is true.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { this.format = format; }

        // No pixels are kept: GetPixels gives a blank array of the texture's size.
        public Color[] GetPixels(int miplevel = 0) => new Color[width * height];
        /// <summary>
        /// SetPixels and Apply do nothing and GetPixelBilinear gives a default colour, unlike
        /// Unity, where they store, upload and sample the texture's pixels.
        /// </summary>
        public void SetPixels(Color[] colors, int miplevel = 0) { }
        public Color GetPixelBilinear(float u, float v) => default;
        public void Apply() { }

        // Reads the size from PNG or JPEG bytes.
        internal bool Load(byte[] b)
        {
            int w = 0, h = 0;
            if (b.Length > 24 && b[0] == 0x89 && b[1] == 'P')
            {
                w = Be(b, 16, 4); h = Be(b, 20, 4);
            }
            else if (b.Length > 4 && b[0] == 0xFF && b[1] == 0xD8)
            {
                for (int i = 2; i + 9 < b.Length;)
                {
                    if (b[i] != 0xFF) { i++; continue; }
                    int m = b[i + 1];
                    if (m >= 0xC0 && m <= 0xCF && m != 0xC4 && m != 0xC8 && m != 0xCC) { h = Be(b, i + 5, 2); w = Be(b, i + 7, 2); break; }
                    if (m == 0xD8 || m == 0x01 || (m >= 0xD0 && m <= 0xD7) || m == 0xFF) { i += m == 0xFF ? 1 : 2; continue; }
                    i += 2 + Be(b, i + 2, 2);
                }
            }
            if (w <= 0 || h <= 0) return false;
            width = w; height = h;
            return true;
        }
        static int Be(byte[] b, int at, int n) { int v = 0; for (int i = 0; i < n; i++) v = (v << 8) | b[at + i]; return v; }
    }

    public static class ImageConversion
    {
        public static bool LoadImage(this Texture2D tex, byte[] data) => tex.Load(data);
        /// <summary>
        /// markNonReadable is ignored, and loading only sets the size, while Unity also decodes the
        /// pixels into the texture.
        /// </summary>
        public static bool LoadImage(this Texture2D tex, byte[] data, bool markNonReadable) => tex.Load(data);
        /// <summary>
        /// Always an empty array, unlike Unity, which returns the texture encoded as PNG.
        /// </summary>
        public static byte[] EncodeToPNG(this Texture2D tex) => new byte[0];
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        /// <summary>
        /// pivot and pixelsPerUnit are ignored here; Unity keeps them on the sprite.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100)
            => new Sprite { texture = texture, rect = rect, name = texture?.name ?? "" };
    }

    public class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
    }

    public class TextAsset : Object
    {
        byte[] data;
        public TextAsset() : this(new byte[0]) { }
        internal TextAsset(byte[] bytes) { data = bytes; }
        public string text => Encoding.UTF8.GetString(data);
    }

    // Knows its length: from a WAV header, else the byte count at 128 kbit/s.
    public class AudioClip : Object
    {
        public float length { get; private set; }
        internal static AudioClip FromBytes(string name, byte[] b)
        {
            float len = b.Length * 8f / 128000;
            if (b.Length > 44 && Encoding.ASCII.GetString(b, 0, 4) == "RIFF" && Encoding.ASCII.GetString(b, 8, 4) == "WAVE")
            {
                int byteRate = BitConverter.ToInt32(b, 28);
                for (int i = 12; i + 8 <= b.Length; i += 8 + BitConverter.ToInt32(b, i + 4))
                    if (Encoding.ASCII.GetString(b, i, 4) == "data") { len = byteRate > 0 ? BitConverter.ToInt32(b, i + 4) / (float)byteRate : 0; break; }
            }
            return new AudioClip { name = name, length = len };
        }
    }

    // isPlaying turns false once a non-looping clip's length has passed in game time.
    public class AudioSource : Behaviour
    {
        bool playing, paused;
        float startedAt, offset;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public bool loop { get; set; }
        internal float time => playing ? offset + Time.time - startedAt : offset;
        public bool isPlaying => playing && clip != null && (loop || time < clip.length);
        // From the beginning, or from where Pause() left it.
        public void Play() { if (!paused) offset = 0; paused = false; startedAt = Time.time; playing = clip != null; }
        public void Pause() { if (!playing) return; offset = time; playing = false; paused = true; }
        public void Stop() { playing = paused = false; offset = 0; }
    }

    // A zip archive: entry names are asset paths; the extension decides the asset type.
    public class AssetBundle : Object
    {
        readonly Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly List<Object> loaded = new List<Object>();

        public static AssetBundle LoadFromFile(string path) => File.Exists(path) ? LoadFromMemory(File.ReadAllBytes(path), Path.GetFileNameWithoutExtension(path)) : null;
        internal static AssetBundle LoadFromMemory(byte[] binary, string name)
        {
            try
            {
                var ab = new AssetBundle { name = name };
                using var zip = new ZipArchive(new MemoryStream(binary), ZipArchiveMode.Read);
                foreach (ZipArchiveEntry e in zip.Entries)
                {
                    if (e.FullName.EndsWith("/")) continue;
                    var ms = new MemoryStream();
                    using (Stream s = e.Open()) s.CopyTo(ms);
                    ab.entries[e.FullName] = ms.ToArray();
                }
                return ab;
            }
            catch (InvalidDataException e)
            {
                Debug.LogError("AssetBundle: not a zip archive: " + e.Message);
                return null;
            }
        }

        string Entry(string name) => entries.ContainsKey(name) ? name : entries.Keys.FirstOrDefault(k =>
            string.Equals(Path.GetFileName(k), name, StringComparison.OrdinalIgnoreCase) ||
            string.Equals(Path.GetFileNameWithoutExtension(k), name, StringComparison.OrdinalIgnoreCase));

        public Object LoadAsset(string name) => LoadAsset(name, typeof(Object));
        public T LoadAsset<T>(string name) where T : Object => LoadAsset(name, typeof(T)) as T;
        public Object LoadAsset(string name, System.Type type)
        {
            string key = Entry(name);
            if (destroyed || key == null) return null;
            byte[] b = entries[key];
            string n = Path.GetFileNameWithoutExtension(key);
            // Each call builds a new object from the entry bytes, unlike Unity, which gives back
            // the same object when an asset is loaded again from the bundle.
            Object o;
            switch (Path.GetExtension(key).ToLowerInvariant())
            {
                case ".png": case ".jpg": case ".jpeg":
                    var tex = new Texture2D(2, 2) { name = n };
                    tex.LoadImage(b);
                    o = type == typeof(Sprite) ? Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f)) : tex;
                    break;
                case ".wav": case ".mp3": case ".ogg": o = AudioClip.FromBytes(n, b); break;
                case ".ttf": case ".otf": o = new Font(n); break;
                default: o = new TextAsset(b); break;
            }
            o.name = n;
            loaded.Add(o);
            return type.IsInstanceOfType(o) ? o : null;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects) foreach (Object o in loaded) o.destroyed = true;
            loaded.Clear();
            destroyed = true;
        }
    }
}
