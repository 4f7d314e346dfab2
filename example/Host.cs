/*
 * The example host: does Unity's part for the scripts. It builds a scene from commands, one a line
 * (# starts a comment), gives it placeholder art, plays it and prints what is asked:
 *   level NAME            a new, empty scene for the level NAME (saved data and the game's statics stay)
 *   object NAME [tag=TAG] [parent=NAME] [inactive] [prefab]   a game object (a prefab stays out of the scene)
 *   add NAME COMPONENT...                                      components by class name
 *   set PATH VALUE        a field or property: OBJECT.COMPONENT.MEMBER, OBJECT.MEMBER or CLASS.MEMBER
 *   call PATH [ARG...]    a method, static (CLASS.METHOD) or of a component; text parameters are preferred
 *   clip OBJECT NAME SECONDS      a placeholder animation clip on the object
 *   audio PATH SECONDS            a placeholder audio clip, in Resources at PATH, named by its last part
 *   resource PATH OBJECT          a (prefab) object as a Resources asset at PATH
 *   click OBJECT | press OBJECT | key KEYCODE | run SECONDS | gui      play
 *   print PATH                    read a member, or what a method without arguments returns
 * Values: numbers, true/false, enum names, text ("" for empty), object or clip names, comma lists
 * for arrays, x,y,z for a Vector3 and Euler angles x,y,z for a Quaternion. The scene loads (Awake,
 * OnEnable) at the first play command. A touch (click, press) reaches only a shown object whose
 * collider, where it has one, is on. A mistake is said in one line and the run goes on. At the end
 * of the input the game closes, which writes PlayerPrefs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Host
{
	const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
	readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
	readonly Dictionary<string, AudioClip> clips = new Dictionary<string, AudioClip>();
	static Dictionary<FieldInfo, object> statics;

	public Host()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// A new run starts the game's statics afresh, as a new process would.
		statics ??= typeof(PlayerData).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters && !t.Name.StartsWith("<"))
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
		foreach (var initial in statics)
			initial.Key.SetValue(null, initial.Value);
		Engine.NewScene("", true);
	}

	/// <summary>Runs a whole input in a new host and returns what it printed.</summary>
	public static string Run(string input)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			Host host = new Host();
			foreach (string line in input.Split('\n'))
				host.Execute(line);
			host.End();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	/// <summary>The end of the input: the game closes, and the engine writes PlayerPrefs to disk.</summary>
	public void End() => PlayerPrefs.Save();

	public void Execute(string line)
	{
		line = line.Split('#')[0].Trim();
		if (line.Length == 0)
			return;
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		try
		{
			Do(words[0], words.Skip(1).ToArray(), line.Substring(words[0].Length).Trim());
		}
		catch (Exception e)
		{
			if (e is TargetInvocationException)
				e = e.InnerException;
			Console.WriteLine("error: " + line + ": " + e.Message);
		}
	}

	void Do(string command, string[] args, string rest)
	{
		switch (command)
		{
			case "object":
				GameObject g = new GameObject(args[0]);
				objects[args[0]] = g;
				foreach (string option in args.Skip(1))
					if (option == "inactive")
						g.active = false;
					else if (option == "prefab")
						Engine.MakePrefab(g);
					else if (option.StartsWith("tag="))
						g.tag = option.Substring(4);
					else if (option.StartsWith("parent="))
					{
						g.transform.parent = Find(option.Substring(7)).transform;
						if (!Engine.IsInScene(g.transform.parent.gameObject))
							Engine.MakePrefab(g);
					}
				Engine.Wake(g);
				break;
			case "add":
				foreach (string type in args.Skip(1))
					if (Engine.FindType(type) == null)
						throw new ArgumentException("no component class " + type);
					else
						Find(args[0]).AddComponent(type);
				break;
			case "set":
				string value = rest.Substring(args[0].Length).Trim();
				var (target, member) = Resolve(args[0]);
				if (member is FieldInfo f)
					f.SetValue(target, Convert(value, f.FieldType));
				else
					((PropertyInfo)member).SetValue(target, Convert(value, ((PropertyInfo)member).PropertyType));
				break;
			case "call":
				var (owner, method) = Resolve(args[0], args.Length - 1);
				ParameterInfo[] parameters = ((MethodInfo)method).GetParameters();
				object result = ((MethodInfo)method).Invoke(owner, args.Skip(1).Select((a, i) => Convert(a, parameters[i].ParameterType)).ToArray());
				if (result is IEnumerator routine)
					((MonoBehaviour)owner).StartCoroutine(routine);
				break;
			case "level":
				objects.Clear();
				Engine.NewScene(args[0], false);
				break;
			case "clip":
				GameObject holder = Find(args[0]);
				Animation animation = holder.GetComponent<Animation>() ?? (Animation)holder.AddComponent(typeof(Animation));
				Engine.AddClip(animation, args[1], float.Parse(args[2]));
				break;
			case "audio":
				AudioClip clip = new AudioClip { name = args[0].Split('/').Last(), length = float.Parse(args[1]) };
				clips[clip.name] = clip;
				Engine.AddResource(args[0], clip);
				break;
			case "resource":
				Engine.AddResource(args[0], Find(args[1]));
				break;
			case "click":
				Play();
				Engine.Touch(Find(args[0]), "OnClick");
				break;
			case "press":
				Play();
				Engine.Touch(Find(args[0]), "OnPress", true);
				break;
			case "key":
				Play();
				Engine.PressKey(Enum.Parse<KeyCode>(args[0]));
				break;
			case "run":
				Play();
				Engine.Run(float.Parse(args[0]));
				break;
			case "gui":
				Play();
				Engine.OnGUI();
				break;
			case "print":
				var (from, read) = Resolve(args[0]);
				object v = read is FieldInfo field ? field.GetValue(from)
					: read is PropertyInfo property ? property.GetValue(from) : ((MethodInfo)read).Invoke(from, null);
				Console.WriteLine(args[0] + " = " + Show(v));
				break;
			default:
				throw new ArgumentException("unknown command");
		}
	}

	void Play()
	{
		if (!Engine.Loaded)
			Engine.Load();
	}

	GameObject Find(string name) => objects.TryGetValue(name, out GameObject g) && g ? g
		: GameObject.Find(name) ?? throw new ArgumentException("no object " + name + " in the scene");

	/// <summary>OBJECT.COMPONENT.MEMBER, CLASS.MEMBER or OBJECT.MEMBER; a method when arguments are counted.</summary>
	(object, MemberInfo) Resolve(string path, int arguments = -1)
	{
		string[] parts = path.Split('.');
		string name = parts[parts.Length - 1];
		object target = null;
		Type type = null;
		if (parts.Length == 3)
		{
			target = Find(parts[0]).GetComponent(parts[1]) ?? throw new ArgumentException("no component " + parts[1] + " on " + parts[0]);
			type = target.GetType();
		}
		else if (parts.Length == 2)
		{
			type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes()).FirstOrDefault(t => t.Name == parts[0] && Member(t, name, arguments) != null);
			if (type == null)
				type = (target = Find(parts[0])).GetType();
		}
		else
			throw new ArgumentException("a path is OBJECT.COMPONENT.MEMBER, OBJECT.MEMBER or CLASS.MEMBER");
		return (target, Member(type, name, arguments) ?? throw new ArgumentException("unknown member " + name));
	}

	static MemberInfo Member(Type type, string name, int arguments) => arguments >= 0
		? type.GetMethods(Members).Where(m => m.Name == name && m.GetParameters().Length == arguments)
			.OrderBy(m => m.GetParameters().Count(p => p.ParameterType != typeof(string))).FirstOrDefault()
		: (MemberInfo)type.GetField(name, Members) ?? type.GetProperty(name, Members) ?? Member(type, name, 0);

	object Convert(string text, Type type)
	{
		if (type == typeof(string))
			return text == "\"\"" ? "" : text;
		if (type.IsArray)
			return ToArray(text.Length == 0 ? new string[0] : text.Split(','), type.GetElementType());
		if (type.IsEnum)
			return Enum.Parse(type, text);
		if (type == typeof(Vector3) || type == typeof(Quaternion))
		{
			float[] xyz = text.Split(',').Select(float.Parse).ToArray();
			return type == typeof(Vector3) ? new Vector3(xyz[0], xyz[1], xyz[2]) : (object)Quaternion.Euler(xyz[0], xyz[1], xyz[2]);
		}
		if (type == typeof(AudioClip))
			return clips.TryGetValue(text, out AudioClip clip) ? clip : throw new ArgumentException("unknown audio " + text);
		if (type == typeof(GameObject))
			return Find(text);
		if (typeof(Component).IsAssignableFrom(type))
			return Find(text).GetComponent(type) ?? throw new ArgumentException("no " + type.Name + " on " + text);
		return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
	}

	System.Array ToArray(string[] items, Type element)
	{
		System.Array array = System.Array.CreateInstance(element, items.Length);
		for (int i = 0; i < items.Length; i++)
			array.SetValue(Convert(items[i].Trim(), element), i);
		return array;
	}

	static string Show(object value) => value switch
	{
		null => "null",
		string s => s,
		IEnumerable list => string.Join(",", list.Cast<object>().Select(Show)),
		IFormattable number => number.ToString(null, CultureInfo.InvariantCulture),
		_ => value.ToString(),
	};
}
