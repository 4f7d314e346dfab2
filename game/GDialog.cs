/*
 * Static tab and item selection shared by the dialog scripts; both start at 0.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GDialog
{
	[NonSerialized] public static int tabsel;
	
	[NonSerialized] public static int itemsel;
	
}
