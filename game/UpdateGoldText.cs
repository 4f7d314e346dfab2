/*
 * Refreshes the label with the saved gold amount every frame.
 */
using UnityEngine;


public class UpdateGoldText: MonoBehaviour {
	public  UILabel label;
	
	public virtual void  Update ()
	{
		label.text = PlayerData.getGold() + string.Empty;
	}
	
}
