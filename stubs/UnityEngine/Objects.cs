// Stand-in for UnityEngine's objects: the scene's GameObjects and their components (Transform,
// behaviours, camera, light, audio, animation, physics bodies, GUI elements) and the assets they name.
// Unity does not run here: these keep the state that the game's scripts set and read, and the player
// loop in Engine.cs moves them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Components are plain objects that keep the state the scripts set. Each object's component
    /// list begins with its Transform, and the PlayerLoop in Engine.cs walks these lists to send
    /// messages. Unlike Unity, audio and animation only record what was asked of them.
    /// </summary>
    public class Object
    {
        public string name = "";
        internal bool destroyed;

        /// <summary>A destroyed object tests false, as in Unity.</summary>
        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        /// <summary>The object is gone at the end of the frame.</summary>
        public static void Destroy(Object o) => PlayerLoop.doomed.Add(o);

        /// <summary>Copies the object with its components at the given place and returns the copy of what was passed.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, active = source.active };
            copy.components.Clear();
            Object result = copy;
            foreach (Component c in source.components)
            {
                // Components are shallow copies, so their fields point at whatever the original's
                // did, and children are not copied. Unity copies the whole hierarchy and points
                // references inside it at the copies.
                Component k = (Component)c.MemberwiseClone();
                k.gameObject = copy;
                // Awake and Start run again for the copy at the next Step, not during Instantiate
                // as in Unity.
                if (k is MonoBehaviour b) b.Reset();
                copy.components.Add(k);
                if (c == original) result = k;
            }
            copy.transform.children = new List<Transform>();
            copy.transform.parentTransform = null;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return result;
        }

        public static Object FindObjectOfType(Type type) =>
            PlayerLoop.objects.Where(o => o.live).SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool active = true;
        internal List<Component> components = new List<Component>();

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            AddComponent<Transform>();
            PlayerLoop.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public Renderer renderer => GetComponent<Renderer>();
        public Animation animation => GetComponent<Animation>();
        internal bool live => active && !destroyed && (transform.parent == null || transform.parent.gameObject.live);

        /// <summary>Public string fields start as "", as Unity's serializer leaves them.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (f.FieldType == typeof(string) && f.GetValue(c) == null) f.SetValue(c, "");
            components.Add(c);
            return c;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public static GameObject Find(string name) => PlayerLoop.objects.FirstOrDefault(o => o.live && o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public bool active { get => gameObject.active; set => gameObject.active = value; }
        public Animation animation => GetComponent<Animation>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Light light => GetComponent<Light>();
        public Renderer renderer => GetComponent<Renderer>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Collider collider => GetComponent<Collider>();
        public Camera camera => GetComponent<Camera>();
        public GUITexture guiTexture => GetComponent<GUITexture>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public bool CompareTag(string tag) => gameObject.tag == tag;

        /// <summary>Calls the method on every behaviour of this object.</summary>
        public void SendMessage(string methodName) => PlayerLoop.Send(gameObject, methodName, null, true);

        /// <summary>Calls the method on every behaviour of this object and of its active children.</summary>
        public void BroadcastMessage(string methodName)
        {
            SendMessage(methodName);
            foreach (Transform child in transform.children.ToArray())
                if (child.gameObject.live) child.BroadcastMessage(methodName);
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal Transform parentTransform;
        internal List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get => parentTransform;
            set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
        }

        public Transform root => parent == null ? this : parent.root;

        public Vector3 position
        {
            // Parent scale is left out, where Unity applies it. For example, localPosition (1, 0,
            // 0) under a parent scaled 2 lies 1 away here but 2 away in Unity.
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 up => rotation * Vector3.up;
        internal Vector3 lossyScale => parent == null ? localScale : new Vector3(localScale.x * parent.lossyScale.x, localScale.y * parent.lossyScale.y, localScale.z * parent.lossyScale.z);
        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

        /// <summary>Moves the transform along its own axes.</summary>
        public void Translate(Vector3 translation) => position = position + rotation * translation;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;
        internal List<Coroutine> routines = new List<Coroutine>();

        internal void Reset() { awake = started = false; routines = new List<Coroutine>(); }

        /// <summary>Runs the routine up to its first yield now, then on each frame from the player loop.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine(routine);
            routines.Add(c);
            c.Step();
            return c;
        }
    }

    public class Coroutine
    {
        readonly IEnumerator routine;
        object waiting;
        float until;
        int frame = -1;
        internal bool done;

        internal Coroutine(IEnumerator routine) { this.routine = routine; }

        /// <summary>Moves on at most once a frame, once what it yielded is over.</summary>
        internal void Step()
        {
            if (done || frame == PlayerLoop.frameCount || Time.time < until || waiting is Coroutine c && !c.done) return;
            frame = PlayerLoop.frameCount;
            if (!routine.MoveNext()) { done = true; return; }
            waiting = routine.Current;
            until = waiting is WaitForSeconds w ? Time.time + w.seconds : 0;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type) { }
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class AudioClip : Object { }
    public class AnimationClip : Object { }
    public class Font : Object { }

    public class GUISkin : Object
    {
        public Font font;
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Light : Behaviour
    {
        public float intensity = 1, range = 10;
    }

    /// <summary>Remembers what it played: its clip while playing, and the last one-shot clip.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip, lastOneShot;
        public bool isPlaying;
        /// <summary>
        /// isPlaying stays true once set, as no clip ever ends here.
        /// </summary>
        public void Play() => isPlaying = true;
        public void PlayOneShot(AudioClip clip) => lastOneShot = clip;
    }

    /// <summary>Remembers the name of the clip it played last, which plays on.</summary>
    public class Animation : Behaviour
    {
        public AnimationClip clip;
        string playing;
        public void Play() => playing = clip.name;
        public void Play(string animation) => playing = animation;
        public bool IsPlaying(string name) => playing == name;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    /// <summary>A box of its transform's scale round its position.</summary>
    public class Collider : Component
    {
        public bool enabled = true, isTrigger;
        /// <summary>
        /// Rotation is ignored, so the box stays axis-aligned, and CharacterController's height
        /// plays no part.
        /// </summary>
        internal Vector3 center => transform.position;
        internal Vector3 half => transform.lossyScale * 0.5f;
    }

    public class CharacterController : Collider
    {
        public float height = 2;
    }

    public class WheelCollider : Collider { }

    public class Collision
    {
        public Collider collider;
        public GameObject gameObject => collider.gameObject;
    }

    public class TextMesh : Component
    {
        public string text;
    }

    /// <summary>Drawn at its transform's viewport position, offset by pixelInset.</summary>
    public class GUITexture : Behaviour
    {
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Texture texture;
        public Rect pixelInset;
        internal Rect screenRect => new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
        public Rect rect = new Rect(0, 0, 1, 1);

        /// <summary>The first enabled camera tagged "MainCamera".</summary>
        public static Camera main => PlayerLoop.objects.Where(o => o.live && o.tag == "MainCamera")
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled);

        float tan => (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
        float aspect => rect.width * Screen.width / (rect.height * Screen.height);

        /// <summary>The ray from the camera through a screen point (pixels, y up).</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float vx = (position.x / Screen.width - rect.x) / rect.width * 2 - 1, vy = (position.y / Screen.height - rect.y) / rect.height * 2 - 1;
            // The ray starts at the camera's position, where Unity starts it on the near clip
            // plane.
            return new Ray(transform.position, transform.rotation * new Vector3(vx * tan * aspect, vy * tan, 1));
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            return new Vector3((l.x / (l.z * tan * aspect) + 1) / 2, (l.y / (l.z * tan) + 1) / 2, l.z);
        }
    }
}
