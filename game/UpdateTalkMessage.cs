/*
 * Each frame shows the chosen talk item, looked up by the selected category and then the item
 * index.
 */
using UnityEngine;

using System;

public class UpdateTalkMessage: MonoBehaviour {
	
	public UILabel label;
	
	public virtual void  Update (){
	  UnityScript.Lang.Array items=(UnityScript.Lang.Array)TalkDialogData.itemNames[TalkDialogData.typeSel];
	 
	  label.text = (String)items[TalkDialogData.itemSel];
	}
}
