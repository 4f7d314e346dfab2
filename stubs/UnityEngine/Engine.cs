/*
 * Stand-in for the Unity engine (not rebuilt): the engine's own part that the scripts rely on.
 * It keeps the scene, sends the messages by name (Awake, OnEnable, Start, Update, OnGUI, OnClick,
 * OnPress), runs coroutines, clones and destroys objects and steps time in fixed frames. The host
 * program (example/) builds a scene through it and plays it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 30;
		static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string, int), MethodInfo> messages = new Dictionary<(Type, string, int), MethodInfo>();
		static int frame;
		public static bool Loaded { get; private set; }

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wakeAt;
		}

		/// <summary>
		/// An empty scene for the level that is loaded. A new run also starts at time 0, without
		/// assets, with PlayerPrefs as the last run saved them.
		/// </summary>
		public static void NewScene(string level, bool newRun)
		{
			scene.Clear();
			routines.Clear();
			Input.down.Clear();
			Loaded = false;
			Application.loadedLevelName = level;
			if (!newRun)
				return;
			Resources.assets.Clear();
			frame = 0;
			Time.time = 0;
			PlayerPrefs.Load();
		}

		public static void Say(string kind, string text) => Console.WriteLine("[" + kind + "] " + text);

		internal static void Register(GameObject g)
		{
			g.inScene = true;
			scene.Add(g);
		}

		internal static GameObject[] ActiveObjects() => scene.Where(g => g.activeSelf && !g.destroyed).ToArray();

		/// <summary>Keeps an object out of the scene, as a prefab or a Resources asset.</summary>
		public static void MakePrefab(GameObject g)
		{
			scene.Remove(g);
			g.inScene = false;
		}

		public static bool IsInScene(GameObject g) => g.inScene;
		public static void AddResource(string path, Object asset) => Resources.assets[path] = asset;
		public static void AddClip(Animation animation, string name, float length) => animation.AddClip(name, length);

		/// <summary>Loads the built scene: Awake and OnEnable for every active object, once all exist.</summary>
		public static void Load()
		{
			Loaded = true;
			foreach (GameObject g in ActiveObjects())
				Wake(g);
		}

		/// <summary>Awake and OnEnable for an object that joins a loaded scene.</summary>
		public static void Wake(GameObject g)
		{
			if (!Loaded || !g.inScene || g.awoken || !g.activeSelf)
				return;
			g.awoken = true;
			foreach (Component c in g.components.ToArray())
				Wake(c);
		}

		internal static void Wake(Component c)
		{
			Send(c, "Awake");
			Send(c, "OnEnable");
		}

		internal static void SetActive(GameObject g, bool value)
		{
			if (g.activeSelf == value)
				return;
			g.activeSelf = value;
			if (!Loaded || !g.inScene)
				return;
			if (value && !g.awoken)
				Wake(g);
			else if (value)
				foreach (Component c in g.components.ToArray())
					Send(c, "OnEnable");
		}

		public static Type FindType(string name) => AppDomain.CurrentDomain.GetAssemblies()
			.SelectMany(a => a.GetTypes()).FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t));

		/// <summary>Sends a message to every component of an object, as NGUI does for a touch: only to an
		/// object that is shown (it and all its parents active) and whose collider, where it has one, is on.</summary>
		public static void Touch(GameObject g, string message, params object[] args)
		{
			for (Transform t = g.transform; t != null; t = t.parent)
				if (!t.gameObject.activeSelf || !t.gameObject.inScene)
					return;
			if (g.collider == null || g.collider.enabled)
				foreach (Component c in g.components.ToArray())
					Send(c, message, args);
		}

		static void Send(Component c, string message, params object[] args)
		{
			if (c.destroyed)
				return;
			var key = (c.GetType(), message, args.Length);
			if (!messages.TryGetValue(key, out MethodInfo m))
				messages[key] = m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(x => x.Name == message && x.GetParameters().Length == args.Length);
			if (m == null)
				return;
			try
			{
				if (m.Invoke(c, args) is IEnumerator routine && c is MonoBehaviour owner)
					StartCoroutine(owner, routine);
			}
			catch (TargetInvocationException e)
			{
				Report(c, message, e.InnerException);
			}
		}

		static void Report(Component c, string where, Exception e) =>
			Say("error", e.GetType().Name + " in " + c.GetType().Name + "." + where + " on " + c.name + ": " + e.Message);

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Advance(r);
		}

		static void Advance(Routine r)
		{
			try
			{
				if (!r.body.MoveNext())
					routines.Remove(r);
				else if (r.body.Current is WaitForSeconds w)
					r.wakeAt = Time.time + w.seconds - FrameTime / 2;
				else
					r.wakeAt = Time.time + FrameTime / 2;
			}
			catch (Exception e)
			{
				routines.Remove(r);
				Report(r.owner, "coroutine", e);
			}
		}

		/// <summary>One frame: Start where not yet run, Update, coroutines, animations.</summary>
		public static void Step()
		{
			frame++;
			Time.time = frame * FrameTime;
			GameObject[] active = ActiveObjects();
			foreach (Component c in Live(active).Where(c => !c.started))
			{
				c.started = true;
				Send(c, "Start");
			}
			foreach (Component c in Live(active))
				Send(c, "Update");
			foreach (Routine r in routines.Where(r => r.wakeAt <= Time.time).ToArray())
				if (r.owner.destroyed)
					routines.Remove(r);
				else
					Advance(r);
			foreach (Animation a in Live(active).OfType<Animation>())
				a.Tick(FrameTime);
			Input.down.Clear();
		}

		static IEnumerable<Component> Live(GameObject[] objects) =>
			objects.SelectMany(g => g.components.ToArray()).Where(c => !c.destroyed && c.gameObject.activeSelf);

		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / FrameTime);
			for (int i = 0; i < frames; i++)
				Step();
		}

		public static void PressKey(KeyCode key) => Input.down.Add(key);

		public static void OnGUI()
		{
			foreach (Component c in Live(ActiveObjects()))
				Send(c, "OnGUI");
		}

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(source, map);
			copy.name = source.name + "(Clone)";
			if (position.HasValue)
			{
				copy.transform.position = position.Value;
				copy.transform.rotation = rotation.Value;
			}
			foreach (Component c in map.Values.OfType<Component>())
				foreach (FieldInfo f in Fields(c.GetType()))
					if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object mapped))
						f.SetValue(c, mapped);
			foreach (GameObject g in map.Values.OfType<GameObject>())
				Wake(g);
			return map[original];
		}

		static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject copy = (GameObject)source.Copy();
			map[source] = copy;
			Register(copy);
			foreach (Component c in source.components)
			{
				Component cc = (Component)c.Copy();
				cc.gameObject = copy;
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in source.transform.children)
				CloneTree(child.gameObject, map).transform.Attach(copy.transform);
			return copy;
		}

		static IEnumerable<FieldInfo> Fields(Type t)
		{
			for (; t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					yield return f;
		}

		internal static void Destroy(Object obj)
		{
			obj.destroyed = true;
			if (obj is Component c)
				c.gameObject.components.Remove(c);
			else if (obj is GameObject g)
			{
				scene.Remove(g);
				g.transform.parent?.children.Remove(g.transform);
				foreach (Component part in g.components)
					part.destroyed = true;
				foreach (Transform child in g.transform.children.ToArray())
					Destroy(child.gameObject);
			}
		}
	}
}
