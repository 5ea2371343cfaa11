// Stand-in for the Unity engine (not Unity's code): the engine's own components and services,
// plain. Nothing is drawn or simulated: each keeps the state the scripts set, so it can be read back.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public bool playOnAwake { get; set; } = true;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Nothing plays on awake, whatever playOnAwake says, and isPlaying stays true until Stop;
        /// in Unity a source with playOnAwake starts on its own and stops counting as playing when
        /// its clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
        public static bool pause { get; set; }
    }

    /// <summary>The current state is always "New State": nothing plays another.</summary>
    public struct AnimatorStateInfo
    {
        public bool IsName(string name) => name == "New State";
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo();
        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && (bool)v;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public float GetFloat(string name) => parameters.TryGetValue(name, out var v) ? (float)v : 0;
    }

    public class Canvas : Behaviour { }
    public class Light : Behaviour { }
    public class Camera : Behaviour { }
    public class GUITexture : Behaviour { }
    public class TextMesh : Component { public string text { get; set; } }

    public class ParticleSystem : Component
    {
        public bool enableEmission { get; set; } = true;
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        public Color color { get; set; } = Color.white;
        public Vector2 mainTextureOffset { get; set; }
        public Vector2 mainTextureScale { get; set; } = new Vector2(1, 1);
        public void SetTexture(string name, Texture value) => properties[name] = value;
        public Texture GetTexture(string name) => properties.TryGetValue(name, out var v) ? (Texture)v : null;
        public void SetFloat(string name, float value) => properties[name] = value;
    }

    public class Renderer : Component
    {
        Material own;
        public bool enabled { get; set; } = true;
        /// <summary>
        /// Unity's renderer.material gives a copy of the material assigned to the renderer; here it
        /// is a new blank Material on first read, with the defaults above.
        /// </summary>
        public Material material => own ?? (own = new Material());
    }

    public class SpriteRenderer : Renderer
    {
        public Color color { get; set; } = Color.white;
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
    }

    public class Texture2D : Texture
    {
        readonly Color[] pixels;
        /// <summary>Unity reads pixels only from a texture marked readable.</summary>
        public bool isReadable { get; set; } = true;
        public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new Color[width * height]; }
        public void SetPixel(int x, int y, Color color) => pixels[y * width + x] = color;
        /// <summary>
        /// Out-of-range coordinates are always clamped to the edge, and neither GetPixel nor
        /// SetPixel checks isReadable, whereas Unity clamps or repeats by the texture's wrap mode
        /// and throws on an unreadable texture.
        /// </summary>
        public Color GetPixel(int x, int y) => pixels[Math.Clamp(y, 0, height - 1) * width + Math.Clamp(x, 0, width - 1)];

        public Color32[] GetPixels32()
        {
            if (!isReadable) throw new UnityException("Texture '" + name + "' is not readable, the texture memory can not be accessed from scripts.");
            return pixels.Select(p => (Color32)p).ToArray();
        }

        /// <summary>The colour at normalised coordinates, blended from the four nearest pixels.</summary>
        public Color GetPixelBilinear(float u, float v)
        {
            if (!isReadable) throw new UnityException("Texture '" + name + "' is not readable.");
            float fx = u * width - 0.5f, fy = v * height - 0.5f;
            int x = (int)Math.Floor(fx), y = (int)Math.Floor(fy);
            float tx = fx - x, ty = fy - y;
            Color Lerp(Color a, Color b, float t) => new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
            return Lerp(Lerp(GetPixel(x, y), GetPixel(x + 1, y), tx), Lerp(GetPixel(x, y + 1), GetPixel(x + 1, y + 1), tx), ty);
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect };
    }

    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public int[] triangles { get; set; } = new int[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Vector2[] uv2 { get; set; } = new Vector2[0];
    }

    public static class RenderSettings
    {
        public static Material skybox { get; set; } = new Material();
    }

    /// <summary>Records each blit, since nothing is drawn.</summary>
    public static class Graphics
    {
        public static readonly List<(Texture source, RenderTexture dest, Material mat)> Blits = new List<(Texture, RenderTexture, Material)>();
        public static void Blit(Texture source, RenderTexture dest, Material mat) => Blits.Add((source, dest, mat));
    }

    /// <summary>Records each line drawn, with its colour.</summary>
    public static class Gizmos
    {
        public static readonly List<(Vector3 from, Vector3 to, Color color)> Lines = new List<(Vector3, Vector3, Color)>();
        public static Color color { get; set; } = Color.white;
        public static void DrawLine(Vector3 from, Vector3 to) => Lines.Add((from, to, color));
    }

    public static class QualitySettings
    {
        internal static int level;
        public static void SetQualityLevel(int index) => level = index;
        public static int GetQualityLevel() => level;
    }

    public class TerrainData : Object
    {
        float[,,] maps = new float[0, 0, 0];
        public Vector3 size { get; set; }
        public int alphamapWidth => maps.GetLength(1);
        public int alphamapHeight => maps.GetLength(0);
        /// <summary>The texture mix of a block of cells, indexed [y, x, texture].</summary>
        public float[,,] GetAlphamaps(int x, int y, int width, int height)
        {
            var block = new float[height, width, maps.GetLength(2)];
            for (int j = 0; j < height; j++)
                for (int i = 0; i < width; i++)
                    for (int n = 0; n < maps.GetLength(2); n++) block[j, i, n] = maps[y + j, x + i, n];
            return block;
        }
        /// <summary>
        /// x and y are ignored and the whole map is replaced by the block, so the alphamap size
        /// becomes that block's; Unity writes the block into the existing map at that offset.
        /// </summary>
        public void SetAlphamaps(int x, int y, float[,,] map) => maps = map;
    }

    public class Terrain : Behaviour
    {
        public static Terrain activeTerrain { get; internal set; }
        public TerrainData terrainData { get; set; }
        internal override void OnAwake() => activeTerrain = this;
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezePosition = 14,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezeRotation = 112, FreezeAll = 126
    }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints { get; set; }
        public Vector3 velocity { get; set; }
    }

    public class Collider : Component
    {
        public bool isTrigger { get; set; }
    }

    public class BoxCollider : Collider { }

    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
    }

    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
    }

    /// <summary>A UI transform: a rectangle of sizeDelta around the pivot (0 to 1 in each axis).</summary>
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        public Rect rect => new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y);
    }

    public static class RectTransformUtility
    {
        /// <summary>A screen point on an overlay canvas, measured from the rectangle's pivot.</summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            // The camera, the canvas's scale and the rectangle's rotation are ignored and the
            // result is always true, unlike Unity, which maps through them and returns false when
            // the point cannot be projected onto the rectangle.
            localPoint = screenPoint - (Vector2)rect.position;
            return true;
        }
    }
}

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Text : Graphic { public string text { get; set; } = ""; }
    public class Image : Graphic { public Sprite sprite { get; set; } }

    public class Selectable : Behaviour
    {
        Image target;
        public bool interactable { get; set; } = true;
        public Image image => target ?? (target = GetComponent<Image>());
    }

    public class Button : Selectable { }

    public class Slider : Selectable
    {
        float current;
        public float maxValue { get; set; } = 1;
        /// <summary>Kept between 0 and maxValue, as Unity's slider does.</summary>
        public float value { get => current; set => current = Mathf.Clamp(value, 0, maxValue); }
    }
}

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult { Ok }

    /// <summary>Prints and records each event, since nothing is sent.</summary>
    public static class Analytics
    {
        public static readonly List<(string name, IDictionary<string, object> data)> Events = new List<(string, IDictionary<string, object>)>();
        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            Events.Add((customEventName, eventData));
            Debug.Log("Analytics: " + customEventName + " {" + string.Join(", ", eventData.Select(p => p.Key + "= " + p.Value)) + "}");
            return AnalyticsResult.Ok;
        }
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Present so that the namespace exists; the host delivers UI events itself.</summary>
    public class EventSystem : MonoBehaviour { }
}
