/*
 * Each frame, shows the seconds left in the round on the label: gameDuration minus the rounded
 * gametime, never below zero.
 */
using UnityEngine;

 [System.Serializable]

public class UpateGameTime : MonoBehaviour
{
	UILabel label;
	public void  Start ()
	{
		label = (UILabel)GetComponent ("UILabel");
	}


	public void  Update ()
	{
		if(label!=null)
		{
			
			// For example, a duration of 60 with a gametime of 12.6 rounds to 13 and shows 47.
			int usetime=CoinFactory.gameDuration-Mathf.RoundToInt(CoinFactory.gametime);
			if(usetime<0)
				usetime=0;
			label.text=usetime+"";
		}
		
	}
}
