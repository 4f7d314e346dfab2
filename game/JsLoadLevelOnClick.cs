/*
 * On click, records the current scene as the last one, saves player data, and opens the target
 * scene. The target goes either through the loading scene or loads directly.
 */
using UnityEngine;
using System.Collections;
 [System.Serializable]

public class JsLoadLevelOnClick : MonoBehaviour
{
	[System.NonSerialized]
	public static string lastLevelName = "kj";
	public string levelname = "";
	public bool noloadsence = false;
	public float delay = 0.5f;
	bool loaded;

	public IEnumerator OnClick ()
	{
		// Because loaded is set before the wait, extra clicks during the delay or after it do
		// nothing.
		if (!loaded) {
			loaded = true;
			if (PlayerData.getSound ())
				yield return new WaitForSeconds (delay);
			
			
			// An empty target falls back to the previously recorded scene.
			if (levelname.Length <= 0)
				levelname = lastLevelName;
			
			if (!noloadsence) {
				lastLevelName = Application.loadedLevelName;
				PlayerData.save ();
				// Passes the target to the loading scene through the static field that
				// LoadLevelWithProgress reads.
				LoadLevelWithProgress.levelname = levelname;
				Application.LoadLevelAsync ("loading");
			} else {
				lastLevelName = Application.loadedLevelName;
				PlayerData.save ();
				
				Application.LoadLevel (levelname);
			}
			print (lastLevelName);
		}
	}
}
