/*
 * Each frame copies the first five item names of the talk category selected in TalkDialogData into
 * five labels, so that category's list needs at least five entries.
 */
using UnityEngine;

using System;

public class UpdateTalkItemName: MonoBehaviour {
	
	
	public UILabel lb0;
	public UILabel lb1;
	public UILabel lb2;
	public UILabel lb3;
	public UILabel lb4;
	
	
	public virtual void  Update (){
		UnityScript.Lang.Array items=(UnityScript.Lang.Array)TalkDialogData.itemNames[TalkDialogData.typeSel];
	
		String s = (String)items[0];

	  	lb0.text = s;
		
		s = (String)items[1];
	  	lb1.text = s;
		
		s = (String)items[2];
	  	lb2.text = s;
		
		s = (String)items[3];
	  	lb3.text = s;
		
		s = (String)items[4];
	  	lb4.text = s;



	}
}
