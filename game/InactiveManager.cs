/*
 * Keeps a static name-to-GameObject table so that objects can be reached even while inactive,
 * which GameObject.Find cannot do. Every object carrying this component registers itself in Awake.
 * The other helpers switch objects on or off recursively and keep the table current. The table is
 * created on first use, and each name holds only one object.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class InactiveManager : MonoBehaviour
{
	public static Hashtable cache;
	public virtual void Awake()
	{
		InactiveManager.addObj(gameObject);
	}
	public static void inactiveObj(GameObject obj)
	{
		if (cache == null)
			cache = new Hashtable();
		obj.SetActiveRecursively(false);
		// The object is deactivated even when it is already stored. A new object sharing a cached
		// name replaces the older entry.
		if (cache.ContainsValue(obj)) return;
		cache[obj.name] = obj;
	}
	public static void inactiveObj(string name)
	{
		if (cache == null)
			cache = new Hashtable();
		GameObject go = null;
		if (cache.ContainsKey(name))
		{
			go = (GameObject)cache[name];
			if (go != null)
				go.SetActiveRecursively(false);
		}
		else
		{
			// A name that is not cached falls back to a scene search, which only finds active
			// objects. When one is found, it is deactivated and cached.
			go = GameObject.Find(name);
			if (go != null) 
				InactiveManager.inactiveObj(go);
		}
	}
	public static void activeObj(GameObject obj)
	{
		obj.SetActiveRecursively(true);
		InactiveManager.addObj(obj);
	}
	public static void activeObj(string name)
	{
		if (cache == null)
			cache = new Hashtable();
		GameObject go = null;
		// Names that were never cached are ignored here, because an inactive object cannot be
		// found by search.
		if (cache.ContainsKey(name))
		{
			go = (GameObject)cache[name];
			if (go != null)
				go.SetActiveRecursively(true);
		}
	}
	
	public static void addObj(GameObject obj)
	{
		if (cache == null)
			cache = new Hashtable();
		// The later registration under the same name wins, and removing first keeps Hashtable.Add
		// from throwing on a duplicate key.
		if (cache.ContainsKey(obj.name))
			cache.Remove(obj.name);
		cache.Add(obj.name, obj);
	}
	public static object getObj(string name)
	{
		if (cache == null)
			cache = new Hashtable();
		return cache.ContainsKey(name)?cache[name]:null;
	}
}
