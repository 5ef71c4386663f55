// Stand-in for Unity's assets and Resources: text assets read from Game/Resources, everything else a blank named placeholder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

        public static Shader Find(string name)
        {
            if (!shaders.TryGetValue(name, out Shader s)) shaders[name] = s = new Shader { name = name };
            return s;
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public Material() { }

        public Material(Shader shader)
        {
            this.shader = shader;
            name = shader?.name;
        }

        public Shader shader { get; set; }

        public void SetColor(string name, Color value) => properties[name] = value;

        public void SetFloat(string name, float value) => properties[name] = value;
    }

    public class Texture : Object
    {
    }

    public enum TextureFormat
    {
        RGB24 = 3,
    }

    public class Texture2D : Texture
    {
        public Texture2D() { }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap) { }

        public void ReadPixels(Rect source, int destX, int destY) { }

        public void Apply() { }

        // No pixels are drawn here, so there is no image to encode.
        public byte[] EncodeToPNG() => new byte[0];
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { }

        public static RenderTexture active { get; set; }
    }

    public class Font : Object
    {
        public static Font CreateDynamicFontFromOSFont(string fontname, int size) => new Font { name = fontname };
    }

    public class AudioClip : Object
    {
        // A blank clip is ten seconds of silence, so a source that plays it shows as playing for a while.
        public float length => 10;
        public bool preloadAudioData => true;

        public bool LoadAudioData() => true;
    }

    public class TextAsset : Object
    {
        readonly byte[] m_bytes;

        internal TextAsset(string name, byte[] bytes)
        {
            this.name = name;
            m_bytes = bytes;
        }

        public byte[] bytes => m_bytes;

        public string text => Encoding.UTF8.GetString(m_bytes);

        public override string ToString() => text;
    }

    // Curves come from the inspector, which this stand-in has not: a curve with no keys reads 0.
    public class AnimationCurve
    {
        public float Evaluate(float time) => 0;
    }

    public class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;

        // Untyped: the text asset when a file is there, else a blank prefab.
        public static Object Load(string path) => Load(path, null);

        // An atlas: its blank texture and a blank sprite for each name listed in Game/Resources/<path>.atlas (names, '#' lines skipped).
        public static Object[] LoadAll(string path)
        {
            var all = new List<Object> { Load(path, typeof(Texture2D)) };
            string file = Path.Combine(Engine.rootDir, "Game", "Resources", path.Replace('\\', '/') + ".atlas");
            if (File.Exists(file))
                foreach (string line in File.ReadAllLines(file))
                    if (!line.StartsWith("#"))
                        foreach (string name in line.Split(' ', StringSplitOptions.RemoveEmptyEntries)) all.Add(new Sprite { name = name });
            return all.ToArray();
        }

        public static AsyncOperation UnloadUnusedAssets() => AsyncOperation.Done();

        static Object Load(string path, Type type)
        {
            if (string.IsNullOrEmpty(path)) return null;
            if (type == null) type = FindFile(path) != null && LayoutFile(path) == null ? typeof(TextAsset) : typeof(GameObject);
            string key = type.FullName + "|" + path;
            if (loaded.TryGetValue(key, out Object cached) && cached) return cached;
            Object asset = Create(path, type);
            if (asset != null) loaded[key] = asset;
            return asset;
        }

        static Object Create(string path, Type type)
        {
            string name = Path.GetFileName(path);
            if (type == typeof(TextAsset))
            {
                string file = FindFile(path);
                return file == null ? null : new TextAsset(name, File.ReadAllBytes(file));
            }
            if (type == typeof(GameObject) || type == typeof(Object)) return BlankPrefab(path);
            if (typeof(Component).IsAssignableFrom(type))
                return ((GameObject)Load(path, typeof(GameObject))).GetComponent(type, true);
            if (type.IsAbstract || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null)
                return null;
            var asset = (Object)Activator.CreateInstance(type, true);
            asset.name = name;
            if (asset is ScriptableObject) FillSerializedDefaults(asset);
            return asset;
        }

        // A blank prefab; where Game/Resources/<path>.prefab is there, it lists the prefab's children
        // ("child/path Type Type ...", "." the root, %20 a space in a name) and the components they hold, as the prefab would,
        // with the object's tag ("tag=NAME"), trigger colliders ("isTrigger"), local position ("pos=X,Y"), size ("size=W,H"),
        // its toggle on ("isOn"), the object inactive ("hidden"), "exact" among the types: that object holds no others,
        // and "listed": its children are only those listed.
        internal static GameObject BlankPrefab(string path)
        {
            var root = new GameObject(Path.GetFileName(path), true) { blank = true };
            string layout = LayoutFile(path);
            if (layout == null) return root;
            var listed = new List<GameObject>();
            foreach (string raw in File.ReadAllLines(layout))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line[0] == '#') continue;
                string[] parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                Transform t = parts[0] == "." ? root.transform : root.transform.FindChildPath(parts[0].Replace("%20", " "), true); // %20: a space in a name
                for (int i = 1; i < parts.Length; i++)
                {
                    // "tag=NAME" tags the object; "pos=X,Y" places it; "size=W,H" sizes it; "isTrigger" makes its colliders triggers;
                    // "isOn" sets its toggle on; "hidden" deactivates it; "exact" ends its component list; "listed" its children (once all lines are read).
                    if (parts[i].StartsWith("tag="))
                    {
                        t.gameObject.tag = parts[i].Substring(4);
                        continue;
                    }
                    if (parts[i].StartsWith("pos="))
                    {
                        string[] xy = parts[i].Substring(4).Split(',');
                        t.localPosition = new Vector3(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture), 0);
                        continue;
                    }
                    if (parts[i].StartsWith("size="))
                    {
                        string[] wh = parts[i].Substring(5).Split(',');
                        ((RectTransform)t).sizeDelta = new Vector2(float.Parse(wh[0], CultureInfo.InvariantCulture), float.Parse(wh[1], CultureInfo.InvariantCulture));
                        continue;
                    }
                    if (parts[i] == "listed")
                    {
                        listed.Add(t.gameObject);
                        continue;
                    }
                    if (parts[i] == "isTrigger")
                    {
                        foreach (Collider c in t.gameObject.GetComponents<Collider>()) c.isTrigger = true;
                        continue;
                    }
                    if (parts[i] == "isOn")
                    {
                        ((UI.Toggle)t.gameObject.GetComponent(typeof(UI.Toggle), true)).isOn = true;
                        continue;
                    }
                    if (parts[i] == "hidden")
                    {
                        t.gameObject.SetActive(false);
                        continue;
                    }
                    if (parts[i] == "exact")
                    {
                        t.gameObject.exact = true;
                        continue;
                    }
                    Type component = ComponentType(parts[i]);
                    if (component == null) throw new InvalidOperationException(layout + ": no component " + parts[i]);
                    t.gameObject.GetComponent(component, true);
                }
            }
            foreach (GameObject go in listed) go.listed = true;
            return root;
        }

        static string LayoutFile(string path)
        {
            string file = Path.Combine(Engine.rootDir, "Game", "Resources", path.Replace('\\', '/') + ".prefab");
            return File.Exists(file) ? file : null;
        }

        // A component named in a layout: an engine type (UnityEngine, UnityEngine.UI) or a game type.
        static Type ComponentType(string name)
        {
            foreach (Assembly asm in System.Runtime.Loader.AssemblyLoadContext.GetLoadContext(typeof(Component).Assembly).Assemblies)
                foreach (string full in new[] { "UnityEngine." + name, "UnityEngine.UI." + name, name })
                {
                    Type t = asm.GetType(full);
                    if (t != null && typeof(Component).IsAssignableFrom(t)) return t;
                }
            return null;
        }

        // A loaded asset never holds null lists, arrays or strings in its public fields.
        static void FillSerializedDefaults(object asset)
        {
            foreach (FieldInfo f in asset.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (f.GetValue(asset) != null) continue;
                Type t = f.FieldType;
                if (t == typeof(string)) f.SetValue(asset, "");
                else if (t.IsArray) f.SetValue(asset, Array.CreateInstance(t.GetElementType(), 0));
                else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(asset, Activator.CreateInstance(t));
            }
        }

        // Game/Resources/<path>.<any extension>
        static string FindFile(string path)
        {
            string full = Path.Combine(Engine.rootDir, "Game", "Resources", path.Replace('\\', '/'));
            string dir = Path.GetDirectoryName(full), name = Path.GetFileName(full);
            if (!Directory.Exists(dir)) return null;
            foreach (string f in Directory.GetFiles(dir, name + ".*"))
                if (Path.GetFileNameWithoutExtension(f) == name && !f.EndsWith(".meta")) return f;
            return null;
        }
    }

    // Asset bundles are not shipped with the stand-in: nothing loads from them.
    public class AssetBundle : Object
    {
        public static AssetBundle LoadFromFile(string path) => null;

        public T LoadAsset<T>(string name) where T : Object => null;

        public void Unload(bool unloadAllLoadedObjects) { }
    }

    public class AssetBundleManifest : Object
    {
        public string[] GetAllAssetBundles() => new string[0];

        public Hash128 GetAssetBundleHash(string assetBundleName) => default;

        public string[] GetAllDependencies(string assetBundleName) => new string[0];
    }

    public struct Hash128
    {
        public override bool Equals(object obj) => obj is Hash128;

        public override int GetHashCode() => 0;
    }

    // Reads local files at once (file:// URLs or plain paths); anything else answers with an error.
    public class WWW
    {
        public WWW(string url)
        {
            string path = url.StartsWith("file://") ? url.Substring(7) : url;
            if (!url.Contains("://") || url.StartsWith("file://"))
            {
                if (File.Exists(path)) bytes = File.ReadAllBytes(path);
                else error = "file not found: " + path;
            }
            else error = "no network in the stand-in: " + url;
        }

        public string error { get; }
        public byte[] bytes { get; } = new byte[0];
        internal bool isDone => true;
    }

    public class JsonUtility
    {
        public static T FromJson<T>(string json) =>
            System.Text.Json.JsonSerializer.Deserialize<T>(json, new System.Text.Json.JsonSerializerOptions { IncludeFields = true });
    }
}
