// Stand-in for Unity's player and its services: time, input, screen, levels, log, GUI, physics and
// the frame loop that sends the scripts their messages. Unity does not run here: the host (a test or
// examples/Play) builds the scene in code, sets each frame's input and calls PlayerLoop.Step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Plays the part of Unity's player for hosts that build the scene in code. The host fills
    /// Input, calls PlayerLoop.Step once a frame, and reads GUI.drawn and Application afterwards.
    /// Unlike Unity, nothing renders or loads, and physics is axis-aligned boxes with no gravity,
    /// drag or collision response.
    /// </summary>
    public enum KeyCode { E, F, Q, R, Escape, LeftControl, LeftShift }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    /// <summary>The host puts in held what is down this frame: KeyCodes, mouse buttons (0, 1, 2) and button names.</summary>
    public static class Input
    {
        public static HashSet<object> held = new HashSet<object>();
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static Vector3 mousePosition;
        internal static HashSet<object> before = new HashSet<object>();

        static bool Down(object what) => held.Contains(what) && !before.Contains(what);
        static bool Up(object what) => before.Contains(what) && !held.Contains(what);
        public static bool GetKey(KeyCode key) => held.Contains(key);
        /// <summary>
        /// Takes KeyCode member names, case ignored, such as "leftcontrol", where Unity takes key
        /// names such as "left ctrl".
        /// </summary>
        public static bool GetKey(string name) => GetKey(Enum.Parse<KeyCode>(name, true));
        public static bool GetKeyDown(KeyCode key) => Down(key);
        public static bool GetMouseButton(int button) => held.Contains(button);
        public static bool GetMouseButtonDown(int button) => Down(button);
        public static bool GetMouseButtonUp(int button) => Up(button);
        public static bool GetButtonUp(string buttonName) => Up(buttonName);
        /// <summary>
        /// An unknown axis gives 0 here, where Unity throws.
        /// </summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;
    }

    public static class Screen
    {
        public static int width = 1280, height = 720;
        public static bool lockCursor, showCursor = true;
    }

    /// <summary>Records the level asked for and whether quitting was asked; nothing is loaded.</summary>
    public static class Application
    {
        public static int loadedLevel;
        public static string loadedLevelName = "";
        public static bool quit;
        /// <summary>
        /// Nothing is loaded and the scene stays as it is. Loading by index sets the name to its
        /// digits, e.g. 2 gives "2", where Unity reports the scene's name.
        /// </summary>
        public static void LoadLevel(int index) { loadedLevel = index; loadedLevelName = "" + index; }
        public static void LoadLevel(string name) => loadedLevelName = name;
        public static void Quit() => quit = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    /// <summary>What this frame's OnGUI calls drew, kept for the host in drawn (rects in GUI pixels, y down).</summary>
    public static class GUI
    {
        public record Drawn(string kind, Rect rect, string text, Texture image);
        public static readonly List<Drawn> drawn = new List<Drawn>();
        static readonly GUISkin defaultSkin = new GUISkin();
        static GUISkin current = defaultSkin;

        public static GUISkin skin { get => current; set => current = value ?? defaultSkin; }
        static Vector2 mouse => new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);

        public static void Label(Rect position, string text) => drawn.Add(new Drawn("Label", position, text, null));
        public static void Label(Rect position, Texture image) => drawn.Add(new Drawn("Label", position, null, image));
        public static void Box(Rect position, string text) => drawn.Add(new Drawn("Box", position, text, null));
        public static void DrawTexture(Rect position, Texture image) => drawn.Add(new Drawn("DrawTexture", position, null, image));

        /// <summary>True in the frame the left button goes down over it.</summary>
        public static bool Button(Rect position, string text)
        {
            // Unlike Unity's GUI.Button, which reports a click on release, this reports it on
            // press.
            drawn.Add(new Drawn("Button", position, text, null));
            return Input.GetMouseButtonDown(0) && position.Contains(mouse);
        }

        /// <summary>Takes the value under the held left button.</summary>
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            if (Input.GetMouseButton(0) && position.Contains(mouse))
                value = leftValue + (mouse.x - position.x) / position.width * (rightValue - leftValue);
            drawn.Add(new Drawn("Slider", position, "" + value, null));
            return value;
        }

        public static string TextArea(Rect position, string text, int maxLength)
        {
            drawn.Add(new Drawn("TextArea", position, text, null));
            return text;
        }
    }

    public static class Physics
    {
        internal static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();

        public static void IgnoreCollision(Collider collider1, Collider collider2)
        {
            ignored.Add((collider1, collider2));
            ignored.Add((collider2, collider1));
        }

        /// <summary>The nearest collider that the ray enters within distance; one round its start is not hit.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            hitInfo = default;
            foreach (Collider c in PlayerLoop.colliders)
            {
                float near = float.NegativeInfinity, far = float.PositiveInfinity;
                for (int i = 0; i < 3; i++)
                {
                    float o = ray.origin[i], d = ray.direction[i], lo = c.center[i] - c.half[i], hi = c.center[i] + c.half[i];
                    if (Math.Abs(d) < 1e-7f) { if (o < lo || o > hi) far = -1; continue; }
                    float t1 = (lo - o) / d, t2 = (hi - o) / d;
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (near >= 0 && near <= far && near <= distance) { hitInfo = new RaycastHit { collider = c }; distance = near; }
            }
            return hitInfo.collider != null;
        }
    }

    /// <summary>The stand-in's player: the scene, and one frame step that sends the scripts' messages.</summary>
    public static class PlayerLoop
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static int frameCount;
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static GameObject hover, pressed;

        internal static Collider[] colliders => objects.Where(o => o.live).SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled).ToArray();

        /// <summary>Empties the scene and sets input, time, screen, GUI and level back to a new start.</summary>
        public static void Reset()
        {
            objects.Clear(); doomed.Clear(); touching.Clear(); Physics.ignored.Clear(); GUI.drawn.Clear();
            Input.held.Clear(); Input.before.Clear(); Input.axes.Clear(); Input.mousePosition = default;
            Time.time = 0; hover = pressed = null;
            Screen.width = 1280; Screen.height = 720; Screen.lockCursor = false; Screen.showCursor = true;
            Application.loadedLevel = 0; Application.loadedLevelName = ""; Application.quit = false;
        }

        /// <summary>One frame: Awake and Main, Start, physics, mouse messages, Update, coroutines, OnGUI, then destruction.</summary>
        public static void Step(float deltaTime)
        {
            frameCount++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            // Awake, followed by a UnityScript Main, runs at the first Step after a component is
            // added or instantiated, not at once as in Unity.
            foreach (MonoBehaviour b in Behaviours(false).Where(b => !b.awake).ToArray()) { b.awake = true; Call(b, "Awake"); Call(b, "Main"); }
            foreach (MonoBehaviour b in Behaviours(true)) if (!b.started) { b.started = true; Call(b, "Start"); }
            MovePhysics();
            SendMouse();
            foreach (MonoBehaviour b in Behaviours(true)) Call(b, "Update");
            foreach (MonoBehaviour b in Behaviours(false)) foreach (Coroutine c in b.routines.ToArray()) c.Step();
            GUI.drawn.Clear();
            foreach (MonoBehaviour b in Behaviours(true)) Call(b, "OnGUI");
            foreach (Object o in doomed) Remove(o);
            doomed.Clear();
            Input.before = new HashSet<object>(Input.held);
        }

        static IEnumerable<MonoBehaviour> Behaviours(bool enabledOnly)
        {
            foreach (GameObject o in objects.ToArray())
                foreach (Component c in o.components.ToArray())
                    if (c is MonoBehaviour b && o.live && (!enabledOnly || b.enabled)) yield return b;
        }

        static void Remove(Object o)
        {
            o.destroyed = true;
            if (o is Component c) { c.gameObject.components.Remove(c); return; }
            GameObject g = (GameObject)o;
            objects.Remove(g);
            foreach (Transform child in g.transform.children) Remove(child.gameObject);
        }

        /// <summary>Calls the named method, public or not, with its one parameter or none; a thrown error is logged, as Unity does.</summary>
        static void Call(MonoBehaviour b, string message, object argument = null)
        {
            MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            try
            {
                if (m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { argument }) is IEnumerator routine) b.StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
        }

        internal static void Send(GameObject o, string message, object argument = null, bool disabledToo = false)
        {
            foreach (Component c in o.components.ToArray())
                if (c is MonoBehaviour b && (disabledToo || b.enabled)) Call(b, message, argument);
        }

        /// <summary>Moves rigidbodies by their velocity, then tells both sides of each pair that has come to overlap.</summary>
        static void MovePhysics()
        {
            foreach (Rigidbody r in objects.Where(o => o.live).SelectMany(o => o.components.OfType<Rigidbody>()))
                r.transform.position = r.transform.position + r.velocity * Time.deltaTime;
            Collider[] all = colliders;
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Length; i++)
                for (int j = i + 1; j < all.Length; j++)
                {
                    Collider a = all[i], b = all[j];
                    if (a.gameObject == b.gameObject || Physics.ignored.Contains((a, b)) || !Enumerable.Range(0, 3).All(k => Math.Abs(a.center[k] - b.center[k]) < a.half[k] + b.half[k])) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    // Unity needs a Rigidbody for these messages and also sends Stay and Exit
                    // messages. Here any two overlapping boxes on different objects qualify, and
                    // only Enter is sent.
                    if (a.isTrigger || b.isTrigger) { Send(a.gameObject, "OnTriggerEnter", b); Send(b.gameObject, "OnTriggerEnter", a); }
                    else { Send(a.gameObject, "OnCollisionEnter", new Collision { collider = b }); Send(b.gameObject, "OnCollisionEnter", new Collision { collider = a }); }
                }
            touching = now;
        }

        /// <summary>OnMouseOver, OnMouseExit, OnMouseDown and OnMouseUp for the enabled GUITexture, else the collider, under the mouse.</summary>
        static void SendMouse()
        {
            Vector2 m = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            // OnMouseEnter, OnMouseDrag and OnMouseUpAsButton, which Unity also sends, are not
            // sent here.
            GameObject over = objects.Where(o => o.live).Select(o => o.GetComponent<GUITexture>()).FirstOrDefault(t => t && t.enabled && t.screenRect.Contains(m))?.gameObject;
            Camera cam = Camera.main;
            if (!over && cam && Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out RaycastHit hit, float.PositiveInfinity)) over = hit.collider.gameObject;
            if (hover && over != hover) Send(hover, "OnMouseExit");
            hover = over;
            if (over) Send(over, "OnMouseOver");
            if (over && Input.GetMouseButtonDown(0)) { pressed = over; Send(over, "OnMouseDown"); }
            if (pressed && Input.GetMouseButtonUp(0)) { Send(pressed, "OnMouseUp"); pressed = null; }
        }
    }
}
