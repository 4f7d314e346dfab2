/*
 * Loads levelname on click, but only once the player's highest level is at least curlevel. It goes
 * either through the "loading" scene or directly, and saves player data first.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class JsLoadLevelOnClickCondition : MonoBehaviour 
{
	public int curlevel;
	public string levelname="options";
	
	public bool noloadsence;
	
	public float delay = 0.5f;
	
	public virtual IEnumerator  OnClick () 
	{
		// The wait happens only when sound is on.
		if (PlayerData.getSound())
			yield return new WaitForSeconds(delay);
		
		int highlevel = PlayerData.getHighLevel();
		if (highlevel >= curlevel)
		{
			// From high level 2 upward, the load also requires the current time to be past a fixed
			// timestamp parsed from a string; before that it ends without loading.
			if (highlevel >= 2)   //for Release version
			{
				string expireDayStr = "Sep 25,2012 5:50:15 PM";
				DateTime expireDay = DateTime.Parse(expireDayStr);
				TimeSpan span = DateTime.Now.Subtract(expireDay);
			
				Debug.Log(span.TotalSeconds);
				if (span.TotalSeconds>0)
				{
					Debug.Log("Acess level2");
				}
				else
				{
					Debug.Log("Could not access level2, not in time");
					yield break;
				}
			}
	
			// Setting LoadLevelWithProgress.levelname before loading "loading" tells that scene
			// which level to load next.
			if (!noloadsence)
			{
				PlayerData.save();
				LoadLevelWithProgress.levelname=levelname;
				Application.LoadLevelAsync("loading");
			}
			else
			{
				PlayerData.save();
				Application.LoadLevel(levelname);
			}
		}
	}

}
