using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in has one scene and the scripts share statics: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty scene with the scripts' statics at their defaults.
public abstract class Scene
{
	protected static readonly Texture2D tex = new Texture2D(200, 100);

	protected Scene()
	{
		PlayerLoop.Reset();
		traduzir.@bool = true;
		traduzir.vol = 0.5f;
		objetivos.QTD = 0;
		CollectPapers.papels = 0;
		escolherLanterna.lanterna = 0;
		UnityEngine.Random.seed = 7;
	}

	protected static GameObject Make(float x = 0, float y = 0, float z = 0, string tag = "Untagged", Transform parent = null)
	{
		GameObject o = new GameObject { tag = tag };
		o.transform.parent = parent;
		o.transform.localPosition = new Vector3(x, y, z);
		return o;
	}

	protected static GameObject Body(float x = 0, float y = 0, float z = 0, string tag = "Untagged")
	{
		GameObject o = Make(x, y, z, tag);
		o.AddComponent<Collider>();
		return o;
	}

	// The main camera, at the origin looking along z.
	protected static Camera Eye() => Make(tag: "MainCamera").AddComponent<Camera>();

	// Frames of 1/60 s with these keys, mouse buttons or button names held.
	protected static void Run(int frames, params object[] held)
	{
		Input.held = new HashSet<object>(held);
		for (int i = 0; i < frames; i++) PlayerLoop.Step(1 / 60f);
	}

	// Frames of 0.1 s.
	protected static void Wait(float seconds, params object[] held)
	{
		Input.held = new HashSet<object>(held);
		for (int i = 0; i < System.Math.Round(seconds * 10); i++) PlayerLoop.Step(0.1f);
	}

	// Down in one frame, up in the next.
	protected static void Press(object what)
	{
		Run(1, what);
		Run(1);
	}

	// A left click at a GUI point (y down).
	protected static void ClickAt(float x, float y)
	{
		Input.mousePosition = new Vector3(x, Screen.height - y, 0);
		Press(0);
	}

	protected static string Level => Application.loadedLevelName;
	protected static string[] Texts => GUI.drawn.Where(d => d.text != null).Select(d => d.text).ToArray();
	protected static GUI.Drawn Drawn(Texture image) => GUI.drawn.LastOrDefault(d => d.image == image);

	// The walker stands on the spot for a frame, then goes back.
	protected static void Enter(GameObject walker, GameObject spot)
	{
		Vector3 from = walker.transform.position;
		walker.transform.position = spot.transform.position;
		Run(1);
		walker.transform.position = from;
		Run(1);
	}
}
