/*
 * Each frame fills five labels with the first five prices of the gift category selected in
 * GiftDialogData.
 */
using UnityEngine;

using System;

public class UpdatePrice: MonoBehaviour {
	
	
	public UILabel lb0;
	public UILabel lb1;
	public UILabel lb2;
	public UILabel lb3;
	public UILabel lb4;
	
	
	public virtual void  Update () {
		
		UnityScript.Lang.Array items=(UnityScript.Lang.Array)GiftDialogData.itemPrices[GiftDialogData.typeSel];
	
		// These unboxing casts require each price to be stored as an int, and any other boxed type
		// throws InvalidCastException.
		int s = (int)items[0];
	  	lb0.text = s + string.Empty;

		
		s = (int)items[1];
	  	lb1.text = s + string.Empty;
		
		s = (int)items[2];
	  	lb2.text = s + string.Empty;
		
		s = (int)items[3];
	  	lb3.text = s+ string.Empty;
		
		s = (int)items[4];
	  	lb4.text = s+ string.Empty;

	}
}
