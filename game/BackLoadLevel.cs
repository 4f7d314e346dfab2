/*
 * On Escape, records the current level in JsLoadLevelOnClick.lastLevelName, saves PlayerPrefs and
 * loads levelname, which falls back to the previously recorded level when empty.
 */
using UnityEngine;
 [System.Serializable]

public class BackLoadLevel : MonoBehaviour
{
	[System.NonSerialized]

	public static string lastLevelName = "kj";
	public string levelname;
	public bool noloadsence = false;

	public void  Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if(levelname.Length<=0)
				levelname=JsLoadLevelOnClick.lastLevelName;

			// Unless noloadsence is set, the target is handed to the loading scene through
			// LoadLevelWithProgress.levelname.
			if (!noloadsence) {
								JsLoadLevelOnClick.lastLevelName = Application.loadedLevelName;
								PlayerData.save ();
								LoadLevelWithProgress.levelname = levelname;

								Application.LoadLevelAsync ("loading");
						} else {
								JsLoadLevelOnClick.lastLevelName = Application.loadedLevelName;
								PlayerData.save ();
								
								Application.LoadLevel (levelname);
						}
						print(lastLevelName);
		}
	}
}
