/*
 * Every frame, writes the player's current gold count to the label on the same object.
 */
using UnityEngine;
 [System.Serializable]

public class UpatePlayerDataGold : MonoBehaviour
{
	UILabel label;
	public void  Start ()
	{
		label = (UILabel)GetComponent ("UILabel");
	}


	public void  Update ()
	{
		int gold=PlayerData.getGold();
		if(label!=null)
		{
			label.text=gold+"";
		}
	}
}
