/*
 * On click, stores this widget's tab index as the shared tab selection.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GDialogTabSel : MonoBehaviour
{
	public int type;
	
	public virtual void OnClick()
	{
		GDialog.tabsel = type;
	}
	
}
