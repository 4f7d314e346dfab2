/*
 * Stand-in for the Unity engine (not rebuilt): the object model the scripts use, Object,
 * GameObject, Component, Behaviour and MonoBehaviour. The scene they live in is kept by Engine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;
		internal virtual Object Copy() => (Object)MemberwiseClone();

		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

		public static Object Instantiate(Object original) => Engine.Clone(original, null, null);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone(original, position, rotation);
		public static void Destroy(Object obj) => Engine.Destroy(obj);
		public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();
		public static Object[] FindObjectsOfType(Type type) =>
			Engine.ActiveObjects().SelectMany(g => g.components.Cast<Object>().Prepend(g)).Where(type.IsInstanceOfType).ToArray();
		/// <summary>
		/// Gives the bare name; Unity's ToString also adds the type in parentheses.
		/// </summary>
		public override string ToString() => name;
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool activeSelf = true, awoken, inScene;
		public string tag = "Untagged";

		internal override Object Copy()
		{
			GameObject g = (GameObject)base.Copy();
			g.components = new List<Component>();
			g.awoken = g.destroyed = false;
			return g;
		}

		public GameObject(string name)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			Engine.Register(this);
		}

		public GameObject gameObject => this;
		public Transform transform => (Transform)components[0];
		public Animation animation => GetComponent<Animation>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();

		public bool active { get => activeSelf; set => Engine.SetActive(this, value); }

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.SetActiveRecursively(state);
		}

		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component AddComponent(string className) => AddComponent(Engine.FindType(className));

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			// As the engine's serializer does, public text and array fields are never null.
			foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(c) == null))
				if (f.FieldType == typeof(string))
					f.SetValue(c, "");
				else if (f.FieldType.IsArray)
					f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
			components.Add(c);
			if (inScene && awoken && activeSelf)
				Engine.Wake(c);
			return c;
		}

		public static GameObject Find(string name) => Engine.ActiveObjects().FirstOrDefault(g => g.name == name);
		public static GameObject FindWithTag(string tag) => Engine.ActiveObjects().FirstOrDefault(g => g.tag == tag);
		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool started;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public Animation animation => gameObject.animation;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Collider collider => gameObject.collider;
		public Component GetComponent(string type) => gameObject.GetComponent(type);
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		// As Instantiate does: what the engine serializes (public fields, not [NonSerialized]) is
		// copied; the rest starts as in a new component.
		internal override Object Copy()
		{
			Component c = (Component)Activator.CreateInstance(GetType());
			foreach (FieldInfo f in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => !f.IsDefined(typeof(NonSerializedAttribute))))
				f.SetValue(c, f.GetValue(this));
			return c;
		}
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Returns nothing here; Unity returns a Coroutine that a caller can yield on or stop.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
		public static void print(object message) => Debug.Log(message);
	}
}
