/*
 * On click, saves player data first and then quits the application.
 */
using UnityEngine;
 [System.Serializable]

public class JsButtonClickQuit : MonoBehaviour
{
	public void Awake ()
	{
		
		
		
		
	}

	public void OnClick ()
	{
		PlayerData.save ();
		Application.Quit ();
		
	}
}
