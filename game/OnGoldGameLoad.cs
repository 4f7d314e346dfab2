/*
 * On scene start, stamps the current time as the last gold play time and resets the remaining play
 * count to 2. It then stores the gold baseline and saves player data.
 */
using UnityEngine;
using System;
 [System.Serializable]

public class OnGoldGameLoad : MonoBehaviour
{

	[System.NonSerialized]
	public static int goldcountBeforePlay = 0;
	[System.NonSerialized]
	public static int playcountLeft = 2;

	public void  Start ()
	{
		PlayerData.setLastPlayGoldTime (DateTime.Now);
		playcountLeft = 2;
		
		goldcountBeforePlay = PlayerData.getGold ();
		
		PlayerData.save ();
	}

}
