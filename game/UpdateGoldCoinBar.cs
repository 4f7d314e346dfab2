/*
 * Fills the slider with the share of a 30-minute cooldown that has passed since the last gold
 * play. A press after the cooldown loads the gold scene through the loading scene.
 */
using UnityEngine;
using System.Collections;
using System;
 [System.Serializable]

public class UpdateGoldCoinBar : MonoBehaviour
{
	public UISlider slider;
	public float delay = 0.5f;
	DateTime lastTime;
	float totalMinutes;
	float timeDurStop = 30;
	bool loaded;

	public void  Start ()
	{
		loaded = false;
	}
	
	public void  Update ()
	{
		
		lastTime = PlayerData.getLastPlayGoldTime ();
		TimeSpan usedtime = DateTime.Now.Subtract (lastTime);
		totalMinutes = (float)usedtime.TotalMinutes;
		// For example, 15 elapsed minutes gives 0.5, and anything over 30 minutes clamps to 1.
		float rate = totalMinutes / timeDurStop;
		rate = Mathf.Clamp (rate, 0, 1);
		slider.sliderValue = rate;
	}
	
	public IEnumerator OnPress (object pressed)
	{
		// totalMinutes comes from the latest Update, so a press before the cooldown is over does
		// nothing.
		if (totalMinutes <= timeDurStop)
			yield break;
		
		if (PlayerData.getSound ())
			yield return new WaitForSeconds (delay);

		// Only the first press that gets past the cooldown starts the load.
		if (!loaded) {
		JsLoadLevelOnClick.lastLevelName = Application.loadedLevelName;
		PlayerData.save ();
		
		LoadLevelWithProgress.levelname = "gold";
		Application.LoadLevelAsync ("loading");
		loaded=true;
		}
	}
}
