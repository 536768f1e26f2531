// Stand-in for the engine's rendering, animation and physics components and assets. Nothing is drawn,
// animated or simulated: renderers keep their material and flags, Animator keeps its parameters and
// the last state played, rigidbodies keep their values, and Camera maps screen to world linearly
// for a 1080x1920 portrait Screen.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    // ---- assets ----

    public class Shader : Object
    {
        /// <summary>
        /// Unlike Unity, where an unknown shader name gives null, this stub always returns a new
        /// shader with that name.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Font : Object { }
    public class RuntimeAnimatorController : Object { }

    public class Sprite : Object
    {
        // A blank sprite is one world unit square.
        public Bounds bounds { get; set; } = new Bounds { size = new Vector3(1f, 1f, 0f) };
    }

    public class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public Material() { }
        /// <summary>
        /// The shader argument is ignored here, whereas Unity builds the material from that shader.
        /// </summary>
        public Material(Shader shader) { }

        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
        public Texture mainTexture { get; set; }

        public Vector2 mainTextureOffset
        {
            get => offsets.TryGetValue("_MainTex", out var o) ? o : Vector2.zero;
            set => offsets["_MainTex"] = value;
        }

        public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;

        public void CopyPropertiesFromMaterial(Material mat)
        {
            color = mat.color;
            mainTexture = mat.mainTexture;
            offsets.Clear();
            foreach (var kv in mat.offsets) offsets[kv.Key] = kv.Value;
        }
    }

    [Serializable]
    public class GUIStyle { }

    public class GUISkin : Object
    {
        public GUIStyle textArea { get; set; } = new GUIStyle();
    }

    // Immediate-mode GUI: nothing is drawn and no button is ever pressed.
    public static class GUI
    {
        public static GUISkin skin { get; set; } = new GUISkin();
        public static void Box(Rect position, string text) { }
        public static bool Button(Rect position, string text) => false;
        public static bool Button(Rect position, Texture image) => false;
        public static string TextArea(Rect position, string text, GUIStyle style) => text;
    }

    // ---- renderers ----

    public class Renderer : Component
    {
        Material _material;

        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }

        public Material material
        {
            get => _material ??= new Material();
            set => _material = value;
        }

        // A unit box scaled by the object's local scale.
        public virtual Bounds bounds => new Bounds { size = transform != null ? transform.localScale : new Vector3(1f, 1f, 1f) };
    }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }

        public override Bounds bounds
        {
            get
            {
                Vector3 s = sprite != null ? sprite.bounds.size : Vector3.zero;
                Vector3 k = transform != null ? transform.localScale : new Vector3(1f, 1f, 1f);
                return new Bounds { size = new Vector3(s.x * k.x, s.y * k.y, s.z * k.z) };
            }
        }
    }

    public class GUIText : Behaviour { }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
    }

    public class ParticleSystem : Component
    {
        public bool enableEmission { get; set; } = true;
        /// <summary>
        /// An empty body: unlike Unity, nothing starts playing and no particles are emitted.
        /// </summary>
        public void Play() { }
    }

    public class Light : Behaviour { }

    // ---- screen and camera ----

    public static class Screen
    {
        public static int width { get; private set; } = 1080;
        public static int height { get; private set; } = 1920;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
        public static int sleepTimeout { get; set; } = -2;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        float? setAspect;

        // The screen's width over height unless set.
        public float aspect
        {
            get => setAspect ?? (float)Screen.width / Screen.height;
            set => setAspect = value;
        }

        // The first active camera tagged "MainCamera", else the first active camera.
        public static Camera main
        {
            get
            {
                Camera first = null;
                foreach (Object o in FindObjectsOfType(typeof(Camera)))
                {
                    var c = (Camera)o;
                    if (!c.enabled || c.gameObject == null || !c.gameObject.activeInHierarchy) continue;
                    if (c.gameObject.tag == "MainCamera") return c;
                    // The fallback to an untagged camera is this stub's own; Unity's Camera.main
                    // gives null when no enabled camera is tagged MainCamera.
                    first ??= c;
                }
                return first;
            }
        }

        Vector3 Centre => transform != null ? transform.position : Vector3.zero;

        // Screen (0,0) is the bottom left, (width,height) the top right; z is the distance in front of the camera.
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float h = orthographicSize * 2f, w = h * aspect;
            Vector3 c = Centre;
            return new Vector3(c.x + (p.x / Screen.width - 0.5f) * w, c.y + (p.y / Screen.height - 0.5f) * h, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            float h = orthographicSize * 2f, w = h * aspect;
            Vector3 c = Centre;
            return new Vector3(((p.x - c.x) / w + 0.5f) * Screen.width, ((p.y - c.y) / h + 0.5f) * Screen.height, p.z - c.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 p) => new Vector3(p.x / Screen.width, p.y / Screen.height, p.z);

        /// <summary>
        /// The direction is always world +z, whatever the camera's rotation or projection, whereas
        /// Unity casts along the camera's view.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 p) => new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0f)), new Vector3(0f, 0f, 1f));
    }

    // ---- animation ----

    public struct AnimatorStateInfo
    {
        internal string name;
        public bool IsName(string name) => this.name == name;
    }

    public class Animator : Behaviour
    {
        string state = "";
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        // Test hook: every trigger set, in order.
        public readonly List<string> Triggers = new List<string>();

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1f;

        public void Play(string stateName) { state = stateName; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { name = state };

        public void SetInteger(string name, int value) { integers[name] = value; }
        public int GetInteger(string name) => integers.TryGetValue(name, out int v) ? v : 0;
        public void SetTrigger(string name) { Triggers.Add(name); }
    }

    // ---- physics bodies (not simulated) ----

    public enum RigidbodyConstraints2D { None, FreezeAll }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public void AddForce(float x, float y, float z) { }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public float gravityScale { get; set; } = 1f;
        public RigidbodyConstraints2D constraints { get; set; }
        public void AddForce(Vector2 force) { }
    }

    public class BoxCollider : Collider { }
    public class SphereCollider : Collider { }
}
