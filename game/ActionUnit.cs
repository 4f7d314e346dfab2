/*
 * Pairs a time value with a dynamic array and renders them as one text line.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class ActionUnit
{
	public float time;
	public UnityScript.Lang.Array zuhe;
	public ActionUnit()
	{
		zuhe = new UnityScript.Lang.Array();
	}
	public override string ToString()
	{
		// For time 1.5 holding a and b, this yields "1.5:a,b," with a trailing comma after every
		// element.
		string ret = time + ":";
		for (int i = 0; i < zuhe.length; i++)
		{
			ret = ret + zuhe[i] + ",";
		}
		return ret;
	}
}
