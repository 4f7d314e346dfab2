/*
 * Saves player data and then quits the application as soon as the Escape key is pressed.
 */
using UnityEngine;
using System.Collections; using System.Collections.Generic;
 [System.Serializable]

public class BackQuit : MonoBehaviour
{


	public void  Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			
				PlayerData.save ();
				Application.Quit ();
		}
	}
}
