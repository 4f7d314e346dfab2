/*
 * Stores actions as a list of tabs, where each tab is a UnityScript Array of GAction items.
 * Callers fill it with addAction and read it with findAction or findTab, which return null for
 * indexes past the end.
 */
using UnityEngine;
using System;
using UnityScript.Lang;

[Serializable]
public class GActionData
{
	public UnityScript.Lang.Array tabarr;
	
	public GActionData () 
	{
		tabarr = new UnityScript.Lang.Array();
	}
	
	public virtual void addtab (UnityScript.Lang.Array tab) 
	{
		tabarr.Push(tab);
	}
	
	public virtual int length () 
	{
		return tabarr.length;
	}
	
	/// <summary>
	/// A missing tab is filled by appending just one empty tab, so the action lands in a new tab
	/// only when tabnum equals the current tab count; with two tabs, addAction(2, a) creates tab 2.
	/// </summary>
	public virtual void addAction (int tabnum,GAction action) 
	{
		if (tabnum>=tabarr.length)
			addtab(new UnityScript.Lang.Array());
		UnityScript.Lang.Array tab = (UnityScript.Lang.Array)tabarr[tabnum];
		if (tab!=null)
			tab.Push(action);
	}
	
	public virtual GAction findAction (int tabnum,int itemnum) 
	{
		if (tabnum>=tabarr.length)
			return null;
		UnityScript.Lang.Array tab = (UnityScript.Lang.Array)tabarr[tabnum];
		if (tab!=null)
		{
			// A tab index inside the range but an item index past that tab's end also gives null.
			if (itemnum>=tab.length)
				return null;
			GAction action =(GAction)tab[itemnum];
			return action;
		}
		return null;
	}
	
	public virtual UnityScript.Lang.Array findTab (int tabnum) 
	{
		if (tabnum>=tabarr.length)
			return null;
		UnityScript.Lang.Array tab = (UnityScript.Lang.Array)tabarr[tabnum];
		return tab;
	}
}
