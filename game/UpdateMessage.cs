/*
 * Each frame shows the gift dialog's chosen item name, looked up by the selected category and then
 * the item index.
 */
using UnityEngine;

using System;

public class UpdateMessage: MonoBehaviour {
	
	
	public UILabel label;
	
	public virtual void  Update (){
	
	  UnityScript.Lang.Array items=(UnityScript.Lang.Array)GiftDialogData.itemNames[GiftDialogData.typeSel];
	 
	  label.text = (String)items[GiftDialogData.itemSel];
	}
}
