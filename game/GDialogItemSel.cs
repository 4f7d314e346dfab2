/*
 * On click, stores this widget's item index as the shared item selection.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GDialogItemSel : MonoBehaviour
{
	public int item;
	
	public virtual void OnClick()
	{
		GDialog.itemsel = item;
	}
	
}
