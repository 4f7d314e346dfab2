/*
 * Looks up entries in the serialized GActionData held by this component, returning null from
 * either accessor when no data is assigned.
 */
using UnityEngine;
using System;

[Serializable]
public class ActionDialogData : MonoBehaviour 
{
	public GActionData data;
	public virtual GAction getAction(int tab,int item)
	{
		if (data == null)
			return null;
		return data.findAction(tab,item);
	}
	
	public virtual UnityScript.Lang.Array getTab(int tab)
	{
		if (data == null)
			return null;
		return data.findTab(tab);
	}
}
