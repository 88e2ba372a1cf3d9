// Stand-in for UnityEngine's physics components, media and immediate GUI. The physics engine,
// renderer and sound device are not rebuilt: these hold the values the scripts set and read,
// with the box contacts in Engine and a record of what GUI drew this frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
        public Vector3 center;
        public Vector3 size = Vector3.one;

        /// <summary>The axis-aligned box at the object's world position, scaled.</summary>
        public Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return new Bounds(transform.position + Vector3.Scale(s, center), new Vector3(Math.Abs(s.x * size.x), Math.Abs(s.y * size.y), Math.Abs(s.z * size.z)));
            }
        }

        internal Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                    if (t.GetComponent<Rigidbody>() != null) return t.GetComponent<Rigidbody>();
                return null;
            }
        }
    }

    public class BoxCollider : Collider { }

    public class Collision
    {
        public GameObject gameObject;
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 2,
        FreezePositionY = 4,
        FreezePositionZ = 8,
        FreezeRotation = 112
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public bool freezeRotation;
        public RigidbodyConstraints constraints;
        public Vector3 centerOfMass;

        // Nothing moves by physics here, so there is nothing to wake or put to sleep.
        public void WakeUp() { }
        public void Sleep() { }
    }

    public class AudioClip : Object
    {
        public readonly float length;
        public AudioClip(string name, float length) { this.name = name; this.length = length; }
    }

    /// <summary>Plays nothing aloud: a clip counts as playing until its length has passed.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;
        float startedAt = float.NegativeInfinity;

        /// <summary>The last clip PlayOneShot played, the volume it had and when.</summary>
        public AudioClip oneShot;
        public float oneShotVolume;
        public float oneShotTime = float.NegativeInfinity;

        public void Play() { startedAt = Time.time; }

        public bool isPlaying { get { return clip != null && (loop ? startedAt > float.NegativeInfinity : Time.time - startedAt < clip.length); } }

        public void PlayOneShot(AudioClip shot)
        {
            oneShot = shot;
            oneShotVolume = volume;
            oneShotTime = Time.time;
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public Material(string name) { this.name = name; }
        public void SetFloat(string property, float value) { floats[property] = value; }
        public float GetFloat(string property) { float v; return floats.TryGetValue(property, out v) ? v : 0; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
        public Material sharedMaterial { get { return material; } set { material = value; } }
    }

    public class Texture : Object { }

    public class Texture2D : Texture
    {
        public int width, height;
        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        /// <summary>Takes a PNG's size; the pixels are not kept, as nothing is drawn.</summary>
        internal void Load(byte[] png)
        {
            if (png.Length < 24 || png[1] != 'P' || png[2] != 'N' || png[3] != 'G') return;
            width = png[16] << 24 | png[17] << 16 | png[18] << 8 | png[19];
            height = png[20] << 24 | png[21] << 16 | png[22] << 8 | png[23];
        }
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class ParticleSystem : Component
    {
        public float startSize = 1;

        // Nothing is drawn, so nothing is emitted.
        public void Emit(int count) { }
    }

    public class Camera : Behaviour
    {
        public bool isOrthoGraphic;
        public float orthographicSize = 5;
        public float fieldOfView = 60;
    }

    public class GUITexture : Behaviour
    {
        /// <summary>Where the texture sits on the screen, in pixels.</summary>
        public Rect pixelInset;
        public bool HitTest(Vector2 screenPosition) { return pixelInset.Contains(screenPosition); }
    }

    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    /// <summary>Draws nothing: keeps what was drawn this frame, clipped to its groups, for the player's show.</summary>
    public static class GUI
    {
        static readonly Stack<Rect> groups = new Stack<Rect>();
        public static readonly List<string> drawn = new List<string>();

        internal static void Clear()
        {
            drawn.Clear();
            groups.Clear();
        }

        public static void DrawTexture(Rect position, Texture image) { Draw("DrawTexture", position, image); }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { Draw("DrawTexture", position, image); }
        public static void Box(Rect position, Texture image) { Draw("Box", position, image); }
        public static void BeginGroup(Rect position) { groups.Push(Place(position)); }
        public static void EndGroup() { groups.Pop(); }

        /// <summary>The rect on the screen, cut to the group it is drawn in.</summary>
        static Rect Place(Rect r)
        {
            if (groups.Count == 0) return r;
            Rect g = groups.Peek();
            float x0 = Math.Max(g.x, g.x + r.x), y0 = Math.Max(g.y, g.y + r.y);
            float x1 = Math.Min(g.x + g.width, g.x + r.x + r.width), y1 = Math.Min(g.y + g.height, g.y + r.y + r.height);
            return new Rect(x0, y0, Math.Max(0, x1 - x0), Math.Max(0, y1 - y0));
        }

        static void Draw(string what, Rect position, Texture image)
        {
            drawn.Add(what + " " + (image == null ? "none" : image.name) + " " + Place(position));
        }
    }
}
