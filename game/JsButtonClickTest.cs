/*
 * On click, prints the stored music and sound preference strings to the console.
 */
using UnityEngine;
 [System.Serializable]

public class JsButtonClickTest : MonoBehaviour
{

	public void OnClick ()
	{
		
		
		string music = PlayerPrefs.GetString ("music");
		string sound = PlayerPrefs.GetString ("sound");
		print ("music:" + music + " " + "sound:" + sound);
	}
}
